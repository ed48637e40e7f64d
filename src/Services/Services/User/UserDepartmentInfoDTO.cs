/*
 * Describes one department linked to a user. It is written in declared order and nested in
 * UserPermissionsDTO.Departments.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.User
{
    [DataContract(Name = "UserDepartment", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class UserDepartmentInfoDTO
    {
        [DataMember(Order = 0)]
        public int Department_Id { get; set; }

        [DataMember(Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Nullable, so a department without a contact user comes across as null instead of 0.
        /// </summary>
        [DataMember(Order = 2)]
        public int? ContactUser_Id { get; set; }

        [DataMember(Order = 3)]
        public string Color { get; set; }
    }
}
