/*
 * Parses a period string of the form "range|from|to" into optional start and end times. The
 * constructor only stores the string; From and To re-split and check it through Parts on every
 * read. A part equal to "0" means that end is open and yields null.
 */
using System;
using System.Linq;
using System.Globalization;

namespace ZENDADOR.Client
{
	public class ZENDADORPeriodRange 
	{
		private string range;
		/// <summary>
		/// Validation happens lazily; a malformed range throws ZENDADORException on each read of From or
		/// To, not here.
		/// </summary>
		public ZENDADORPeriodRange(string range)
        {
            this.range = range;
        }

        public DateTime? From
        {
            get
            {
                var rangeParts = Parts;
                if (rangeParts[1] == "0")
                {
                    return null;
                }
                var from = DateTime.MinValue;
                // Text that carries an offset is converted to UTC; an empty part, as in
                // "range||0", fails parsing and throws.
                if (!DateTime.TryParse(rangeParts[1], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out from))
                {
                    throw new ZENDADORException("Can't parse ZENDADORPeriodRange.From DateTime:" + rangeParts[1] + ",period:" + this.range);
                }
                return from;
            }
        }

        public DateTime? To
        {
            get
            {
                var rangeParts = Parts;
                if (rangeParts[2] == "0")
                {
                    return null;
                }
                var to = DateTime.MinValue;
                // Same rules as From, applied to the third part.
                if (!DateTime.TryParse(rangeParts[2], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out to))
                {
                    throw new ZENDADORException("Can't parse ZENDADORPeriodRange.To DateTime:" + rangeParts[2] + ",period:" + this.range);
                }
                return to;
            }
        }

        /// <summary>
        /// Checks the shape on each call: empty or null text, a part count other than three, or a
        /// first part other than "range" in any letter case throws ZENDADORException. "Range|0|0"
        /// passes, while "range|0" and "range|0|0|0" fail on the count.
        /// </summary>
        private string[] Parts
        {
            get
            {
                if (String.IsNullOrEmpty(this.range))
                {
                    throw new ZENDADORException("period is empty");
                }
                var parts = range.Split('|');
                if (parts.Length != 3)
                {
                    throw new ZENDADORException("number of parts split by '|' should be 3, actual:" + parts.Length);
                }
                if (parts[0].ToLower() != "range")
                {
                    throw new ZENDADORException("period should be range, actual:" + this.range);
                }
                return parts;
            }
        }
	}
}
