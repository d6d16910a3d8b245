// Stands in for the maker's Aldavo.Labs.Utilities (DateTime extensions).
namespace Aldavo.Labs.Utilities.Extensions.DateTimes;

public static class DateTimeExtensions
{
    /// <summary>
    /// First tick of the date's calendar day; Kind is kept.
    /// </summary>
    public static DateTime StartOfDay(this DateTime date) => date.Date;

    /// <summary>
    /// Last tick of the date's calendar day; Kind is kept.
    /// </summary>
    public static DateTime EndOfDay(this DateTime date) => date.Date.AddDays(1).AddTicks(-1);
}
