/*
 * Builds period strings in five text forms: combined, range, duration, offset and cross. Each
 * public method returns plain text with pipe-separated parts. The Combined overloads convert any
 * ZENDADORPeriod to text and share one validating builder. Cross joins optional id lists and
 * periods through small helpers that return empty text for missing input.
 */
using System;
using System.Linq;

using ZENDADOR.Abstract;

namespace ZENDADOR.Client
{
    public class ZENDADORPeriodFactory
    {
        private static string GetCombinedPeriod(string startTimeSelectorType, string period1, string period2)
        {
            // The comparison ignores case, but the original casing is kept in the result, so "MIN"
            // passes and is sent as "MIN". A null selector throws NullReferenceException.
            if (startTimeSelectorType.ToLower() != "min" && startTimeSelectorType.ToLower() != "max")
                throw new ArgumentOutOfRangeException("Only min and max allowed");

            // Double pipes separate the parts, e.g. ("min", "a", "b") gives "Combined||min||a||b".
            return $"Combined||{startTimeSelectorType}||{period1}||{period2}";
        }

        public static string Combined(string startTimeSelectorType, string period1, string period2)
        {
            return GetCombinedPeriod(startTimeSelectorType, period1, period2);
        }

        public static string Combined(string startTimeSelectorType, ZENDADORPeriod period1, ZENDADORPeriod period2)
        {
            return GetCombinedPeriod(startTimeSelectorType, period1.ToString(), period2.ToString());
        }

        public static string Combined(string startTimeSelectorType, string period1, ZENDADORPeriod period2)
        {
            // period1 is already a string, so ToString just returns it, but a null period1 throws
            // NullReferenceException.
            return GetCombinedPeriod(startTimeSelectorType, period1.ToString(), period2.ToString());
        }

        public static string Combined(string startTimeSelectorType, ZENDADORPeriod period1, string period2)
        {
            return GetCombinedPeriod(startTimeSelectorType, period1.ToString(), period2.ToString());
        }

        public static string Range(DateTime? from, DateTime? to)
        {
            // A missing bound becomes "0", so Range(null, null) gives "range|0|0". The .000Z
            // characters are literal, and each DateTime is written as it stands, with no UTC
            // conversion.
            return $"range|{(from.HasValue ? from.Value.ToString(@"yyyy-MM-ddTHH\:mm\:ss.000Z", System.Globalization.CultureInfo.InvariantCulture) : "0")}|{(to.HasValue ? to.Value.ToString(@"yyyy-MM-ddTHH\:mm\:ss.000Z", System.Globalization.CultureInfo.InvariantCulture) : "0")}";
        }

        public static string Duration(ZENDADORPeriodTimeUnit timeUnit, int n)
        {
            // n is written unchanged, so Duration(hour, 8) gives "Duration|h|8".
            return $"Duration|{GetDurationString(timeUnit)}|{n}";
        }

        public static string Offset(long shiftBackStart, long durationInSeconds)
        {
            // e.g. Offset(3600, 600) gives "Offset|3600|600".
            return $"Offset|{shiftBackStart}|{durationInSeconds}";
        }

        private static string GetDurationString(ZENDADORPeriodTimeUnit duration)
        {
            switch (duration)
            {
                case ZENDADORPeriodTimeUnit.second:
                    return "s";

                case ZENDADORPeriodTimeUnit.minute:
                    return "m";

                case ZENDADORPeriodTimeUnit.hour:
                    return "h";

                case ZENDADORPeriodTimeUnit.day:
                    return "d";

                // Any other unit value falls back to seconds.
                default:
                    return "s";
            }
        }

        public static string Cross(int[] orderIds, int[] articleIds, int[] teamIds, string[] periods)
        {
            // Empty parts are dropped before joining with &. For example, orders {5,6} and teams
            // {2} with null articles and periods give "Cross|Orders=5,6&Teams=2", and all-empty
            // input gives "Cross|".
            return $"Cross|{string.Join("&", new[] {CrossOrders(orderIds), CrossArticles(articleIds), CrossTeams(teamIds), CrossPeriods(periods)}.Where(x => !string.IsNullOrEmpty(x)))}";
        }

        private static string CrossIds(string name, int[] ids)
        {
            // Null and zero-length arrays both yield empty text, so Cross drops that part.
            if (ids != null && ids.Length > 0)
            {
                return string.Format("{0}={1}", name, string.Join(",", ids));
            }

            return string.Empty;
        }

        private static string CrossOrders(int[] orderIds)
        {
            return CrossIds("Orders", orderIds);
        }

        private static string CrossArticles(int[] articleIds)
        {
            return CrossIds("Articles", articleIds);
        }

        private static string CrossTeams(int[] teamIds)
        {
            return CrossIds("Teams", teamIds);
        }

        private static string CrossPeriods(string[] periods)
        {
            // Periods are joined as given, so their own text must not contain the commas or
            // ampersands used as separators here.
            if (periods != null && periods.Length > 0)
            {
                return "Periods=" + string.Join(",", periods);
            }

            return string.Empty;
        }
    }
}
