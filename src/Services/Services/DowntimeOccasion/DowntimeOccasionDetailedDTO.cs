/*
 * Carries one downtime occasion together with its operator station, order, article and coding
 * user, as data contract members added on top of DowntimeOccassionWithCSFieldsDTO. Each property
 * reads a private backing field and has only a protected setter, so code outside the class chain
 * can read a received object but not change it. The only constructor is protected and empty, so
 * the fields are filled during deserialization. The serializer writes the inherited members first,
 * then these members in their Order from 1 to 7.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// A downtime occasion with its custom fields, operator station, order and coding user. The
    /// order members stay empty when the request asks skipOrderInfo=1. Only the serializer builds it.
    /// </summary>
    [Serializable]
    [DataContract(Name = "DowntimeOccasionDetailed", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class DowntimeOccasionDetailedDTO : DowntimeOccassionWithCSFieldsDTO
    {
        /// <summary>
        /// Nullable like orderId, so an occasion with no station can carry null instead of a
        /// made-up 0.
        /// </summary>
        private int? operatorStationId;
        private string operatorStationName;
        private int? orderId;
        private string orderNumber;
        private string articleNumber;
        private string productDescription;
        private string userName;

        /// <summary>
        /// Takes no arguments and sets nothing, so every field starts as null.
        /// </summary>
        protected DowntimeOccasionDetailedDTO() { }

        /// <summary>
        /// Order counts only within this class, because a data contract orders members level by
        /// level along the class chain; renumbering changes the element order that clients receive.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("OperatorStation", "OperatorStation_Id")]
        public int? OperatorStation_Id
        {
            get { return operatorStationId; }
            protected set { operatorStationId = value; }
        }

        [DataMember(Order = 2)]
        [DatabaseField("OperatorStation", "OperatorStationName")]
        public string OperatorStationName
        {
            get { return operatorStationName; }
            protected set { operatorStationName = value; }
        }

        [DataMember(Order = 3)]
        [DatabaseField("Orders", "Order_Id")]
        public int? Order_Id
        {
            get { return orderId; }
            protected set { orderId = value; }
        }

        [DataMember(Order = 4)]
        [DatabaseField("Orders", "OrderNumber")]
        public string OrderNumber
        {
            get { return orderNumber; }
            protected set { orderNumber = value; }
        }

        [DataMember(Order = 5)]
        [DatabaseField("Article", "ArticleNumber")]
        public string ArticleNumber
        {
            get { return articleNumber; }
            protected set { articleNumber = value; }
        }

        [DataMember(Order = 6)]
        [DatabaseField("Article", "Description")]
        public string ProductDescription
        {
            get { return productDescription; }
            protected set { productDescription = value; }
        }

        /// <summary>
        /// Unlike the other members here, UserName has only a Term and no DatabaseField pair.
        /// </summary>
        [DataMember(Order = 7)]
        [Term("User who coded the occasion")]
        public string UserName
        {
            get { return userName; }
            protected set { userName = value; }
        }
    }
}
