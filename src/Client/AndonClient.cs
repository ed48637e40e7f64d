/*
 * Sets the andon status of one production place by posting a hand-built JSON body to Andon_Set.
 * The constructor only stores the inputs. Initialize, run by both Post and Get, checks them and
 * stamps either the begin and created times (status on) or the end and updated times (status off)
 * into mutable fields. RequestBody then builds the JSON from AndonProperties, so the stamping must
 * happen before the body is read. Get also sends the request through base.Post.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENDADOR.Client.Extensions;
using ZENDADOR.Services.Services.Andon;
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using Zendador.Client.Auth;
using System.Web.Script.Serialization;

namespace ZENDADOR.Client
{
    /// <summary>
    /// Set Andon status. Parameter: ProdPlaceId. Parameter: Text. Parameter: AndonStatus. Parameter: UserId. Parameter: timestampUtcNow.
    /// </summary>
    public class AndonClient :  ZENDADORClientBase<AndonStatusDTO>
    {
        private int? andonId;
        private readonly int prodPlaceId;
        private readonly string text;
        private readonly int? userId;
        /// <summary>
        /// These four are written by Initialize on each send and keep their values between sends on
        /// the same instance.
        /// </summary>
        private Nullable<DateTime> beginTime;
        private Nullable<DateTime> endTime;
        private Nullable<DateTime> created;
        private Nullable<DateTime> updated;
		private readonly Nullable<DateTime> timestampUtcNow;
		private readonly bool andonStatus;
		
		/// <summary>
		/// timestampUtcNow, when given, must have Kind Utc, and userId must be given when
		/// andonStatus is true; both rules are checked only when the request is sent.
		/// </summary>
		public AndonClient(string baseUrl, Nullable<DateTime> timestampUtcNow, bool andonStatus, int prodPlaceId, int? userId = null, string text = null, IAuth auth = null) : base(baseUrl, auth)
		{
			this.timestampUtcNow = timestampUtcNow;
			this.andonStatus = andonStatus;
			this.prodPlaceId = prodPlaceId;
			this.userId = userId;
			this.text = text;
        }

        protected override bool LocalTime => false;

        public override ServiceResponse<AndonStatusDTO> Post()
        {
            Initialize();
            return base.Post();
        }

        public override ServiceResponse<AndonStatusDTO> Get()
        {
            Initialize();
            return base.Post();
        }

        protected override string UriTemplate => "/Andon_Set";
        protected override bool IsPost => true;

        /// <summary>
        /// For prodPlaceId 5 the body starts {"data" : {"ProdPlaceId":5,"Text":null,... and closes
        /// with } }, each value already in JSON form.
        /// </summary>
        protected override string RequestBody => @"{""data"" : {" + AndonPropertiesJson + @"} }";

        /// <summary>
        /// Values are inserted unquoted, so each entry in AndonProperties must already be a JSON
        /// literal.
        /// </summary>
        private string AndonPropertiesJson => string.Join(",", AndonProperties.Select(x => string.Format(@"""{0}"":{1}", x.Key, x.Value)));

        private Dictionary<string, string> AndonProperties => new Dictionary<string, string>()
            {
                {"ProdPlaceId", prodPlaceId.ToString()},
                {"Text", JsonString(text) },
                {"UserId", JsonInt(userId)},
                {"BeginTimeUtc", JsonString(ZendadorDateTimeSerialization.DateTimeNullableToString(beginTime))},
                {"EndTimeUtc", JsonString(ZendadorDateTimeSerialization.DateTimeNullableToString(endTime))},
                {"CreatedUtc", JsonString(ZendadorDateTimeSerialization.DateTimeNullableToString(created))},
                {"UpdatedUtc", JsonString(ZendadorDateTimeSerialization.DateTimeNullableToString(updated))},
                {"AndonId", JsonInt(andonId)}
            };

        private string JsonString(string text)
        {
            // JavaScriptSerializer adds the quotes and escapes the content, so a"b becomes "a\"b";
            // a null becomes the bare literal null.
            return text == null ? "null" : new JavaScriptSerializer().Serialize(text);
        }

        private string JsonInt(int? integer)
        {
            return integer == null ? "null" : integer.Value.ToString();
        }

        private string JsonDate(DateTime? dateTime)
        {
            return dateTime == null ? "null" : FormattedJsonDate(dateTime.Value);
        }

        private string FormattedJsonDate(DateTime value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }

        private void Initialize()
        {
            // The checks come first, so invalid input throws ArgumentException before any time
            // field changes.
            if (andonStatus && userId == null)
                throw new ArgumentException("userId parameter cannot be null when AndonStatus = true");

            if (timestampUtcNow.HasValue && timestampUtcNow.Value.Kind != DateTimeKind.Utc)
                throw new ArgumentException("timestampUtcNow should have Kind DateTimeKind.Utc");

            if (andonStatus)
            {
                // A missing timestamp falls back to the current UTC time; created is read
                // separately, so it can differ slightly from beginTime.
                beginTime = timestampUtcNow ?? DateTime.UtcNow;
                created = DateTime.UtcNow;
            }
            else
            {
                endTime = timestampUtcNow ?? DateTime.UtcNow;
                updated = DateTime.UtcNow;
            }
        }
    }
}
