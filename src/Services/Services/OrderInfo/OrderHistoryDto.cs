/*
 * Groups an order's id and its start and end times with its list of batch history entries for
 * serialization. ProdPlace_Id is set through the member inherited from BaseDTO, and the times are
 * sent as strings through private wrappers that use the inherited conversion helpers.
 */
using System;
using ZENDADOR.Abstract.Entities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OrderInfo {
    [DataContract(Name = "OrderHistoryDto", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class OrderHistoryDto : BaseDTO
    {
        private int orderId;
        private DateTime? startTime;
        private DateTime? endTime;
        private List<OrderBatchHistoryDto> batches;

        protected OrderHistoryDto()
        { }

        public OrderHistoryDto(int prodPlaceId,
                               int orderId,
                               DateTime? startTime,
                               DateTime? endTime,
                               List<OrderBatchHistoryDto> batches) {
            // Assigned through the inherited ProdPlace_Id member, since this class declares no
            // field for it.
            this.ProdPlace_Id = prodPlaceId;
            this.orderId = orderId;
            this.startTime = startTime;
            this.endTime = endTime;
            // Stores the caller's list reference, so later changes the caller makes to that list
            // show through Batches; null is kept as null.
            this.batches = batches;
        }

        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "Order_Id")]
        public int Order_Id
        {
            get { return orderId; }
            protected set { orderId = value; }
        }
        
        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "StartTime")]
        public DateTime? StartTime
        {
            get { return startTime; }
            protected set { startTime = value; }
        }

        /// <summary>
        /// Having no Order, this wrapper and EndTimeForSerialization are written before Order_Id
        /// and Batches.
        /// </summary>
        [DataMember(Name = "StartTime")]
        private string StartTimeForSerialization
        {
            get { return DateTimeNullableToString(StartTime); }
            set { StartTime = StringToDateTimeNullable(value); }
        }

        [ZENDADOR.Abstract.Attributes.DatabaseField("Orders", "EndTime")]
        public DateTime? EndTime
        {
            get { return endTime; }
            protected set { endTime = value; }
        }

        [DataMember(Name = "EndTime")]
        private string EndTimeForSerialization
        {
            get { return DateTimeNullableToString(EndTime); }
            set { EndTime = StringToDateTimeNullable(value); }
        }

        /// <summary>
        /// Each element serializes only its own three DataMember values, so order times and ids
        /// inside the entries are dropped in the output.
        /// </summary>
        [DataMember(Order = 1)]
        [ZENDADOR.Abstract.Attributes.Term("OrderBatches")]
        public List<OrderBatchHistoryDto> Batches
        {
            get { return batches; }
            protected set { batches = value; }
        }
    }
}
