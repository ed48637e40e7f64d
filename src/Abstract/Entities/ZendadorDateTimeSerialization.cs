/*
 * Converts between DateTime values and fixed-pattern strings in two precisions, seconds and
 * milliseconds, always with the invariant culture. The pattern properties feed both the formatting
 * and the exact-parsing methods, so text made by one parses with its matching counterpart, and
 * parsed values are marked Unspecified so no time zone is implied.
 */
using System;
using System.Globalization;

namespace ZENDADOR.Abstract.Entities
{
    public static class ZendadorDateTimeSerialization
    {
        public static string DateFormat => @"yyyy\-MM\-ddTHH\:mm\:ss";
        /// <summary>
        /// fff writes the first three fractional digits, truncating rather than rounding; the
        /// seconds-only pattern drops the fraction entirely.
        /// </summary>
        public static string DateFormatMs => @"yyyy\-MM\-ddTHH\:mm\:ss\.fff";


        public static string DateTimeNullableToString(DateTime? date) =>
            date.HasValue
                ? date.Value.ToString(DateFormat, CultureInfo.InvariantCulture)
                : null;

        public static string DateTimeMsNullableToString(DateTime? date) =>
            date.HasValue
                ? date.Value.ToString(DateFormatMs, CultureInfo.InvariantCulture)
                : null;



        public static DateTime? StringToDateTimeNullable(string content)
        {
            // Only null gives null here; an empty or mismatched string makes ParseExact throw
            // FormatException, unlike StringToDateTime, which tolerates empty input.
            if (content == null) return null;
            var output = DateTime.ParseExact(content, DateFormat, CultureInfo.InvariantCulture);
            output = DateTime.SpecifyKind(output, DateTimeKind.Unspecified);
            return output;
        }


        public static DateTime? StringToDateTimeMsNullable(string content)
        {
            if (content == null) return null;
            var output = DateTime.ParseExact(content, DateFormatMs, CultureInfo.InvariantCulture);
            output = DateTime.SpecifyKind(output, DateTimeKind.Unspecified);
            return output;
        }

        public static string DateTimeToString(DateTime date)
            => date.ToString(ZendadorDateTimeSerialization.DateFormat, CultureInfo.InvariantCulture);

        public static DateTime StringToDateTime(string content)
        {
            // Null and empty both map to DateTime.MinValue instead of throwing; any other text
            // must match DateFormat exactly.
            if (string.IsNullOrEmpty(content)) return DateTime.MinValue;
            var output = DateTime.ParseExact(content, DateFormat, CultureInfo.InvariantCulture);
            output = DateTime.SpecifyKind(output, DateTimeKind.Unspecified);
            return output;
        }
    }
}
