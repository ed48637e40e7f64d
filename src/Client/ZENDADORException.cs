/*
 * Carries the context of a failed service call so that it can be logged as one block. The client's
 * Get fills the settable properties and logs the result of ToString, which prints each field or
 * "-" when the field is empty.
 */
using System;
using System.Collections.Generic;

using ZENDADOR.Abstract;

namespace ZENDADOR.Client
{
    public class ZENDADORException : System.ApplicationException
    {
        public ZENDADORException(string message)
            : base(message)
        {

        }
		/// <summary>
		/// Takes the inner exception's message as its own, so Message shows the original error;
		/// ErrorCode starts as null.
		/// </summary>
		public ZENDADORException(Exception innerException)
			: base(innerException.Message, innerException)
		{
			this.ErrorCode = null;
		}
		#region properties required to Log ZENDADOR exceptions

		public Type ServiceType
        {
            get;
            set;
        }

        public string URL
        {
            get;
            set;
        }

        /// <summary>
        /// Request parameters as key/value pairs; they are kept for callers but, like ErrorCode,
        /// are not printed by ToString.
        /// </summary>
        public List<KeyValuePair<string, string>> Input
        {
            get;
            set;
        }

        public string ServiceResponseRaw
        {
            get;
            set;
        }

        public ModuleVersion DBVersion
        {
            get;
            set;
        }
        public ModuleVersion ZENDADORVersion
        {
            get;
            set;
        }
        public string ZENDADORClientVersion
        {
            get;
            set;
        }
        public Guid? ServiceVersion
        {
            get;
            set;
        }
        public DateTime ExecutionStartTime
        {
            get;
            set;
        }

        public TimeSpan ExecutionDuration
        {
            get;
            set;
        }

        public string CultureName
        {
            get;
            set;
        }

        public string ConnectionInfo
        {
            get;
            set;
        }

        public int? ErrorCode
        {
            get;
            set;
        }

        public string Body
        {
            get;
            set;
        }
        /// <summary>
        /// Each field falls back to "-". ServiceResponseRaw is cut to its first 100 characters, so
        /// a 250-character reply shows only 100, and a ModuleVersion equal to new ModuleVersion()
        /// counts as empty. The start time uses colons between the date parts too, and the duration
        /// is printed in milliseconds without a unit.
        /// </summary>
        public override string ToString()
        {
            string text = "";
            const string nc = "-";
            try
            {
                text = string.Format(@"
                    ZENDADOR Client version:         {1}
                    Stack trace:                {2}
                    Message:                    {3}
                    URL:                        {4}
                    ServiceType:                {5}
                    ServiceResponseRaw(0-100):  {6}
                    Culture:                    {7}
                    Body:                       {8}
                    DB version:                 {9}
                    ZENDADOR version:                {10}
                    Execution start time:       {11}
                    Execution time:             {12}
                    Connection info:            {13}
                    Service version:            {14}",
                                     Environment.NewLine,

                                     string.IsNullOrEmpty(this.ZENDADORClientVersion) ? nc : this.ZENDADORClientVersion,

                                     // The inner trace is where a wrapped error was thrown; this one is empty until thrown.
                                     string.IsNullOrEmpty(this.InnerException?.StackTrace ?? this.StackTrace) ? nc : (this.InnerException?.StackTrace ?? this.StackTrace),

                                     string.IsNullOrEmpty(this.Message) ? nc : this.Message,

                                     (string.IsNullOrEmpty(this.URL)) ? nc : this.URL,

                                     (this.ServiceType == null) ? nc : this.ServiceType.ToString(),

                                     (string.IsNullOrEmpty(this.ServiceResponseRaw)) ? nc : ServiceResponseRaw.Substring(0, Math.Min(100, ServiceResponseRaw.Length)),

                                     (string.IsNullOrEmpty(this.CultureName)) ? nc : CultureName,

                                     (string.IsNullOrEmpty(this.Body)) ? nc : Body,

                                     (new ModuleVersion() == DBVersion) ? nc : this.DBVersion.ToString(),

                                     (new ModuleVersion() == ZENDADORVersion) ? nc : this.ZENDADORVersion.ToString(),

                                      ExecutionStartTime.ToString(@"yyyy:MM:dd HH:mm:ss"),

                                     ExecutionDuration.TotalMilliseconds.ToString(),

                                     (string.IsNullOrEmpty(this.ConnectionInfo)) ? nc : this.ConnectionInfo,

                                     (!this.ServiceVersion.HasValue) ? nc : this.ServiceVersion.ToString()
                                 );
            }
            catch (Exception formatException)
            {
                // If formatting throws, the formatter's own exception text is returned instead,
                // and "Unknown exception" if even that fails, so ToString does not throw.
                try
                {
                    text = formatException.ToString();
                }
                catch
                {
                    text = "Unknown exception";
                }
            }

            return text;
        }
        #endregion

    }
}
