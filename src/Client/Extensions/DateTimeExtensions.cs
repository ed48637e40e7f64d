/*
 * Formats a DateTime as "/Date(n)/", where n is the milliseconds since 1970-01-01 counted in UTC,
 * rounded to a whole number.
 */
namespace ZENDADOR.Client.Extensions
{
    using System;

    public static class DateTimeExtensions
    {
        const string format = "/Date({0})/";

        public static string Json(this DateTime time)
        {
            // UNIX is an EXACT number of milliseconds SINCE:
            DateTime _epoch = new DateTime(1970, 1, 1);
            DateTime t = time.ToUniversalTime();
            var ts = new TimeSpan(t.Ticks - _epoch.Ticks);
            // For example, 1970-01-01 00:00:01 UTC gives "/Date(1000)/".
            return string.Format(format, Math.Round(ts.TotalMilliseconds, 0));
        }

    }
}
