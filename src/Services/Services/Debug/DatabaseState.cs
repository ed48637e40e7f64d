/*
 * Reports the result of a database check as a serializable pair of a flag and a message. Both
 * values are set only by the public constructor or by deserialization, because the setters are
 * protected.
 */
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Debug
{
    [DataContract(Name = "DatabaseState", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DatabaseState
    {
        private bool state;
        private string message;

        protected DatabaseState() { }

        public DatabaseState(bool state, string message)
        {
            this.state = state;
            this.message = message;
        }

        [DataMember]
        public bool State
        {
            get { return state; }
            protected set { state = value; }
        }

        [DataMember]
        public string Message
        {
            get { return message; }
            protected set { message = value; }
        }
    }
}
