/*
 * Holds timing and outcome metadata for one service request: start and end times, a duration, a
 * success flag, a message and an obsolete flag, all exposed as data members. The parameterless
 * constructor leaves every member at its default for serializers to fill, while the other sets all
 * of them at once.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace ZENDADOR.Abstract
{
    [DataContract(Name = "ResponseInfo", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Info")]
    public class ResponseInfo
    {
        static DateTime defaultDate = new DateTime();

        public ResponseInfo() { }

        /// <summary>
        /// The duration is stored exactly as passed and is not checked against end minus start;
        /// isObsolete defaults to false when omitted.
        /// </summary>
        public ResponseInfo(DateTime start, DateTime end, long duration, bool isSuccess, string message, bool isObsolete = false)
        {
            RequestStartTime = start;
            RequestEndTime = end;
            RequestTime = duration;
            IsSuccess = isSuccess;
            Message = message;
            IsObsolete = isObsolete;
        }

        /// <summary>
        /// The explicit Name equals the property name, so the serialized key stays RequestStartTime
        /// even if the property is renamed through tooling that updates nameof.
        /// </summary>
        [DataMember(Name = nameof(RequestStartTime))]
        public DateTime RequestStartTime { get; set; }

        [DataMember(Name = nameof(RequestEndTime))]
        public DateTime RequestEndTime { get; set; }

        string SerializeDateTime(DateTime date)
        {
            try
            {
                var result = Newtonsoft.Json.JsonConvert.SerializeObject(date, new JsonSerializerSettings() { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat }); result = result.Substring(3);
                result = result.Substring(0, result.Length - 3);
                return string.Format("/{0}/", result);
            }
            catch
            {
                return "/Date(-62135596800000)/";
            }
        }

        DateTime DeserializeTime(string input)
        {
            try
            {
                return (DateTime)JsonConvert.DeserializeObject(string.Format("\"{0}\"", input));
            }
            catch
            {
                return defaultDate;
            }
        }
        
        [DataMember]
        public long RequestTime { get; set; }

        [DataMember]
        public bool IsSuccess { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public bool IsObsolete { get; set; }
    }
}
