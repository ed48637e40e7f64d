/*
 * Wraps the pass or fail result of a user check in a named contract, so clients receive one
 * boolean member.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.User
{
    [DataContract(Name = "UserCheck", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class UserCheckDTO
    {
        [DataMember(Order = 0)]
        [Term("Represents result of passing  ")]
        public bool CheckingPassed { get; set; }
    }
}
