/*
 * Adds the six custom text fields CS1 to CS6 of a downtime occasion to DowntimeOccasionDTO and is
 * the middle step toward DowntimeOccasionDetailedDTO. Every field is a string behind a public
 * getter and a protected setter, so only the serializer or a derived class can fill it. When an
 * object is written, the base class members come first, then CS1 to CS6 in their Order.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// A downtime occasion with its six custom fields CS1 to CS6. The class name keeps the
    /// clients' spelling "Occassion". Only the serializer builds it.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DowntimeOccassionWithCSFields", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeOccassionWithCSFieldsDTO : DowntimeOccasionDTO
    {
        private string cs1;
        private string cs2;
        private string cs3;
        private string cs4;
        private string cs5;
        private string cs6;

        /// <summary>
        /// Sets nothing, so each CS field stays null unless deserialization or a derived class
        /// supplies a value.
        /// </summary>
        protected DowntimeOccassionWithCSFieldsDTO() { }

        /// <summary>
        /// Order 1 to 6 counts only within this class; the members of DowntimeOccasionDTO come
        /// before CS1 on the wire.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("DowntimeOccasion", "CS1")]
        public string CS1
        {
            get { return cs1; }
            protected set { cs1 = value; }
        }

        [DataMember(Order = 2)]
        [DatabaseField("DowntimeOccasion", "CS2")]
        public string CS2
        {
            get { return cs2; }
            protected set { cs2 = value; }
        }

        [DataMember(Order = 3)]
        [DatabaseField("DowntimeOccasion", "CS3")]
        public string CS3
        {
            get { return cs3; }
            protected set { cs3 = value; }
        }

        [DataMember(Order = 4)]
        [DatabaseField("DowntimeOccasion", "CS4")]
        public string CS4
        {
            get { return cs4; }
            protected set { cs4 = value; }
        }

        [DataMember(Order = 5)]
        [DatabaseField("DowntimeOccasion", "CS5")]
        public string CS5
        {
            get { return cs5; }
            protected set { cs5 = value; }
        }

        [DataMember(Order = 6)]
        [DatabaseField("DowntimeOccasion", "CS6")]
        public string CS6
        {
            get { return cs6; }
            protected set { cs6 = value; }
        }
    }
}
