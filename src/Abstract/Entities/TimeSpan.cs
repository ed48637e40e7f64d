using System.Runtime.Serialization;

namespace ZENDADOR.Abstract.Entities
{
    /// <summary>
    /// A duration as the service sends it: Milliseconds holds the whole duration, unlike
    /// System.TimeSpan.Milliseconds.
    /// </summary>
    [DataContract(Name = "TimeSpan", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class TimeSpan
    {
        [DataMember]
        public long Milliseconds { get; set; }

        public double TotalSeconds => Milliseconds / 1000.0;

        public static TimeSpan FromSeconds(int seconds)
        {
            return new TimeSpan { Milliseconds = seconds * 1000L };
        }
    }
}
