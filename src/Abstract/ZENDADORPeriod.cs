namespace ZENDADOR.Abstract
{
    /// <summary>
    /// The service's period keywords; the name is sent as the period segment.
    /// </summary>
    public enum ZENDADORPeriod
    {
        All,
        Today
    }

    public enum ZENDADORPeriodTimeUnit
    {
        second,
        minute,
        hour,
        day
    }
}
