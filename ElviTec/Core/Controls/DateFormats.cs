namespace ElviTec.Core.Controls
{
    /// <summary>
    /// Order of day, month and year in the culture's short date pattern; DateStandard uses it to
    /// split a date typed as bare digits.
    /// </summary>
    public enum DateFormats
    {
        MonthFirst,
        DayFirst,
        YearFirst,
        Other
    }
}
