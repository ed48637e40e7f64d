/*
 * Reports the running version, the database connection name, string, server and name, the database
 * version and a list of service entries in one contract. ServiceVersionDTO describes one service
 * by name, Guid and input and output lists. ModuleVersion supplies both version values.
 */
using ZENDADOR.Abstract;
using ZENDADOR.Abstract.Entities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.Version
{
    [DataContract(Name = "ZENDADORVersion", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ZENDADORVersionDTO
    {
        [DataMember(Order = 0)]
        public ModuleVersion CurrentVersion { get; set; }

        [DataMember(Order = 1)]
        public string ConnectionStringName { get; set; }

        /// <summary>
        /// Shares Order 1 with ConnectionStringName, so the serializer writes these two
        /// alphabetically: ConnectionString first, then ConnectionStringName.
        /// </summary>
        [DataMember(Order = 1)]
        public string ConnectionString { get; set; }

        [DataMember(Order = 2)]
        public ModuleVersion DBVersion { get; set; }

        [DataMember(Order = 3)]
        public string DBServerName { get; set; }

        [DataMember(Order = 4)]
        public string DBName { get; set; }

        /// <summary>
        /// Each entry is a ServiceVersionDTO, serialized with its own member order.
        /// </summary>
        [DataMember(Order = 5)]
        public List<ServiceVersionDTO> Services { get; set; }
    }

    [DataContract(Name = "ServiceVersion", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ServiceVersionDTO
    {
        [DataMember(Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// A System.Guid, serialized in the standard Guid string form.
        /// </summary>
        [DataMember(Order = 1)]
        public System.Guid ID { get; set; }

        /// <summary>
        /// No Order, so Input and Output are written before the ordered members, alphabetically.
        /// </summary>
        [DataMember]
        public List<string> Input { get; set; }

        [DataMember]
        public List<string> Output { get; set; }
    }
}
