/*
 * Defines the permission verification result. UserPermissionsDTO bundles the pass flag, the user's
 * UserInfoDTO, the user's departments and a list of UserPermissionDTO entries. Each entry points
 * to its parent entry through the Parent id, so clients can rebuild a hierarchy from the flat
 * list.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.User
{
    [DataContract(Name = "UserPermission", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class UserPermissionDTO
    {
        [DataMember(Order = 0)]
        public int UserRight_Id { get; set; }

        /// <summary>
        /// A plain int, so a top-level entry still carries a number; this class does not say which
        /// value marks no parent.
        /// </summary>
        [DataMember(Order = 1)]
        public int Parent { get; set; }

        [DataMember(Order = 2)]
        public string Name { get; set; }

        [DataMember(Order = 3)]
        public bool Enabled { get; set; }
    }

    [DataContract(Name = "UserPermissions", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class UserPermissionsDTO
    {
        [DataMember(Order = 0)]
        [Term("Represent result of verification")]
        public bool VerificationPassed { get; set; }

        /// <summary>
        /// Nested UserInfoDTO, serialized with its own member order inside this member.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("User information")]
        public UserInfoDTO User { get; set; }

        [DataMember(Order = 2)]
        [Term("Connected depratments")]
        public System.Collections.Generic.List<UserDepartmentInfoDTO> Departments { get; set; }

        /// <summary>
        /// A flat list; ordering and nesting come only from each entry's Parent value.
        /// </summary>
        [DataMember(Order = 3)]
        [Term("Available permissions")]
        public System.Collections.Generic.List<UserPermissionDTO> Permissions { get; set; }
    }
}
