namespace Evtevel.Core.Converters
{
    /// <summary>
    /// The index of each relative-time wording in TimeConverter's style arrays; the order is the
    /// arrays' order.
    /// </summary>
    public enum Format
    {
        ONE_SECOND_AGO = 0,
        X_SECONDS_AGO,
        A_MINUTE_AGO,
        X_MINUTES_AGO,
        AN_HOUR_AGO,
        X_HOURS_AGO,
        YESTERDAY,
        TOMORROW,
        X_DAYS_AGO,
        A_MONTH,
        X_MONTHS,
        A_YEAR,
        X_YEARS,
        X_HOUR_AGO
    }
}
