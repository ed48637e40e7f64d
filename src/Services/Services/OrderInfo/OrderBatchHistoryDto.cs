/*
 * Records one batch of an order together with the order's and the batch's start and end times, all
 * set once by the constructor and read through properties with protected setters. Only
 * OrderBatch_Id, StartTime and EndTime carry DataMember, so under the DataContract those three are
 * the only values written, and the times they carry are the batch's, not the order's. The class
 * has no base type, and its DateTime? values are serialized directly rather than through string
 * wrappers.
 */
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OrderInfo {
    [DataContract(Name = "OrderBatchHistoryDto", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderBatchHistoryDto
    {
        private int prodPlaceId;
        private int orderId;
        private DateTime? orderStartTime;
        private DateTime? orderEndTime;
        private int orderBatchId;
        private DateTime? orderBatchStartTime;
        private DateTime? orderBatchEndTime;

        /// <summary>
        /// Protected, so only subclasses can create an instance without supplying the seven values.
        /// </summary>
        protected OrderBatchHistoryDto()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderBatchHistoryDto"/> class.
        /// </summary>
        /// <param name="prodPlaceId">The prod place identifier.</param>
        /// <param name="orderId">The order identifier.</param>
        /// <param name="orderStartTime">The order start time.</param>
        /// <param name="orderEndTime">The order end time.</param>
        /// <param name="orderBatchId">The order batch identifier.</param>
        /// <param name="orderBatchStartTime">The order batch start time.</param>
        /// <param name="orderBatchEndTime">The order batch end time.</param>
        public OrderBatchHistoryDto(int prodPlaceId,
                                    int orderId,
                                    DateTime? orderStartTime,
                                    DateTime? orderEndTime,
                                    int orderBatchId,
                                    DateTime? orderBatchStartTime,
                                    DateTime? orderBatchEndTime) {
            // Each argument is stored unchanged; nothing checks that the batch times lie within
            // the order times or that an end follows its start.
            this.prodPlaceId = prodPlaceId;
            this.orderId = orderId;
            this.orderStartTime = orderStartTime;
            this.orderEndTime = orderEndTime;
            this.orderBatchId = orderBatchId;
            this.orderBatchStartTime = orderBatchStartTime;
            this.orderBatchEndTime = orderBatchEndTime;
        }

        /// <summary>
        /// ProdPlace_Id, Order_Id, OrderStartTime and OrderEndTime have no DataMember, so they are
        /// readable in process but absent from serialized output.
        /// </summary>
        public int ProdPlace_Id
        {
            get { return prodPlaceId; }
            protected set { prodPlaceId = value; }
        }

        public int Order_Id
        {
            get { return orderId; }
            protected set { orderId = value; }
        }

        public DateTime? OrderStartTime
        {
            get { return orderStartTime; }
            protected set { orderStartTime = value; }
        }

        public DateTime? OrderEndTime
        {
            get { return orderEndTime; }
            protected set { orderEndTime = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "OrderBatch_Id")]
        public int OrderBatch_Id
        {
            get { return orderBatchId; }
            protected set { orderBatchId = value; }
        }

        /// <summary>
        /// StartTime returns the batch's start time, orderBatchStartTime, not orderStartTime,
        /// despite sharing the name of the order-level properties elsewhere.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "StartTime")]
        public DateTime? StartTime
        {
            get { return orderBatchStartTime; }
            protected set { orderBatchStartTime = value; }
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("OrderBatch", "EndTime")]
        public DateTime? EndTime
        {
            get { return orderBatchEndTime; }
            protected set { orderBatchEndTime = value; }
        }
    }
}
