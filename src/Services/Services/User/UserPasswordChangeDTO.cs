/*
 * Wraps whether a password change took effect, as one boolean in a named contract.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.User
{
    [DataContract(Name = "UserPasswordChange", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class UserPasswordChangeDTO
    {
        [DataMember(Order = 0)]
        [Term("Result of password changing")]
        public bool IsChanged { get; set; }
    }
}
