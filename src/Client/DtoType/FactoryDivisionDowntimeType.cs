/*
 * Adapts the downtime-type statistics record to factory divisions by storing the division id in
 * the inherited prodplace id field and the division type in the period key field. The constructor
 * passes all downtime values, names, colors and category details unchanged to the base; only the
 * two id accessors change behaviour.
 */
using System;
using ZENDADOR.Abstract.Entities;
using System.Runtime.Serialization;

namespace ZENDADOR.Client.DtoType
{

    [DataContract(Name = "FactoryDivisionDowntimeType",
        Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class FactoryDivisionDowntimeType : ZENDADOR.Services.Services.DowntimeType.DowntimeTypeDTO
    {
        public FactoryDivisionDowntimeType(int prodplaceId, string impMachineId, string maintSysExternalId,
            long? periodKeyId, TimeZoneInfo zone, int? dtTypeId, int? dtTypeGroupId, int dtoWithinProductionTimeCount,
            int dtoWithNonemptyDurationCount, string lossTypeLocalized, string dtTypeName, string dtTypeNameLocalized,
            string dtTypeGroupName, string dtTypeGroupNameLocalized, long downtimeTime, string color, long dtoCount,
            int? lossType,
            bool direct, string dtTypeGroupColor, bool? isEquipmentType, int? categoryId, string categoryName,
            string categoryColor) : base(
            prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone, dtTypeId, dtTypeGroupId,
            dtoWithinProductionTimeCount, dtoWithNonemptyDurationCount, lossTypeLocalized, dtTypeName,
            dtTypeNameLocalized, dtTypeGroupName, dtTypeGroupNameLocalized, downtimeTime, color, dtoCount, lossType,
            direct, dtTypeGroupColor, isEquipmentType, categoryId, categoryName, categoryColor)
        {
        }

        /// <summary>
        /// Reading ProdPlace_Id gives 0 whatever was set, while the set value stays readable
        /// through FactoryDivisionId; setting 7 reads back 0 here and 7 there.
        /// </summary>
        public override int ProdPlace_Id
        {
            get => 0;
            set => prodplaceId = value;
        }

        public int FactoryDivisionId => prodplaceId;
        /// <summary>
        /// Throws InvalidOperationException if periodKeyId is null.
        /// </summary>
        public FactoryDivision DivisionType => (FactoryDivision)periodKeyId.Value;

        public override long? PeriodKeyId
        {
            get => null;
            set => periodKeyId = value;
        }
    }
}
