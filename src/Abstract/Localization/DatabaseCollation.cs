namespace ZENDADOR.Abstract.Localization
{
    /// <summary>
    /// The name is written verbatim as the collation of the SQL text.
    /// </summary>
    public enum DatabaseCollation
    {
        Latin1_General_CI_AI
    }
}
