namespace ZENDADOR.Services.Services.DowntimeType
{
    /// <summary>
    /// Who may use a downtime type. The integer values are sent, joined with ","; 0 means no
    /// filter, so the values start at 1.
    /// </summary>
    public enum DtTypeAccessLevel
    {
        Operator = 1,
        Supervisor = 2,
        Administrator = 3
    }
}
