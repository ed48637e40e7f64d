/*
 * Carries one period's scheduled, planned and production times and the mean-time figures of a
 * production place as a data contract. The public constructor hands the place identity, period key
 * and time zone to BaseDTOForPeriod and copies each of the fifteen figures into a private field.
 * Each public property then reads and writes one of those fields. The protected parameterless
 * constructor and protected setters let deserialization fill the object. DataMember Order values 1
 * to 15 fix the element sequence after the inherited members.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.MeanTime
{
    /// <summary>
    /// Times in seconds and the mean times between failures, stops and repairs of one production
    /// place for one period; the availabilities are null where no time was planned.
    /// </summary>
    [DataContract(Name = "MeanTime", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class MeanTimeDto : BaseDTOForPeriod
    {
        /// <summary>
        /// Backing fields: the constructor writes them and the properties below expose them.
        /// shedTime, planProdTime, prodTime and changeOver are whole numbers; the mean times are
        /// floats.
        /// </summary>
        int shedTime;
        int planProdTime;
        int prodTime;
        /// <summary>
        /// The four availability fields are nullable, so a period can report no value; the
        /// mean-time floats beside them have no empty state of their own.
        /// </summary>
        float? availability;
        float? availabilityGoal;
        float? technicalAvailability;
        float? technicalAvailabilityGoal;
        float mcbf;
        float mtbf;
        float mttr;
        float motbf;
        int changeOver;
        float mtta;
        float mtbd;
        float mpabf;

        /// <summary>
        /// The data contract serializer fills the fields without calling any constructor.
        /// </summary>
        protected MeanTimeDto() { }

        /// <summary>
        /// Argument order must match the field list. Swapping an int time with a float figure will
        /// not compile, but swapping two adjacent float figures, such as mtbf and mttr, compiles
        /// silently and mislabels the result.
        /// </summary>
        public MeanTimeDto(int prodplaceId, string impMachineId, string maintSysExternalId, long? periodKeyId, TimeZoneInfo zone,
                           int shedTime, int planProdTime, int prodTime, float? availability, float? availabilityGoal,
                           float? technicalAvailability, float? technicalAvailabilityGoal, float mcbf, float mtbf, float mttr,
                           float motbf, int changeOver, float mtta, float mtbd, float mpabf)
            : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            // The parameters shadow the fields, so the this. prefix is what stores each value;
            // without it each line would assign a parameter to itself.
            this.shedTime = shedTime;
            this.planProdTime = planProdTime;
            this.prodTime = prodTime;
            this.availability = availability;
            this.availabilityGoal = availabilityGoal;
            this.technicalAvailability = technicalAvailability;
            this.technicalAvailabilityGoal = technicalAvailabilityGoal;
            this.mcbf = mcbf;
            this.mtbf = mtbf;
            this.mttr = mttr;
            this.motbf = motbf;
            this.changeOver = changeOver;
            this.mtta = mtta;
            this.mtbd = mtbd;
            this.mpabf = mpabf;
        }

        /// <summary>
        /// Orders 1 to 15 place these members after the BaseDTOForPeriod members on the wire, in
        /// this sequence; DataDictionaryTerm links each member to its data dictionary term.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Scheduled Time")]
        public int ShedTime { get => shedTime; protected set => shedTime = value; }

        [DataMember(Order = 2)]
        [DataDictionaryTerm("Planned Production Time")]
        public int PlanProdTime { get => planProdTime; protected set => planProdTime = value; }

        [DataMember(Order = 3)]
        [DataDictionaryTerm("Production Time")]
        public int ProdTime { get => prodTime; protected set => prodTime = value; }

        [DataMember(Order = 4)]
        [DataDictionaryTerm("Availability")]
        public float? Availability { get => availability; protected set => availability = value; }

        [DataMember(Order = 5)]
        [DataDictionaryTerm("Availability Goal")]
        public float? AvailabilityGoal { get => availabilityGoal; protected set => availabilityGoal = value; }

        [DataMember(Order = 6)]
        [DataDictionaryTerm("Technical Availability")]
        public float? TechnicalAvailability { get => technicalAvailability; protected set => technicalAvailability = value; }

        [DataMember(Order = 7)]
        [DataDictionaryTerm("Technical Availability Goal")]
        public float? TechnicalAvailabilityGoal { get => technicalAvailabilityGoal; protected set => technicalAvailabilityGoal = value; }

        /// <summary>
        /// MCBF through MPABF are passed through unchanged from the constructor; no figure is
        /// derived inside this class.
        /// </summary>
        [DataMember(Order = 8)]
        [DataDictionaryTerm("MCBF")]
        public float MCBF { get => mcbf; protected set => mcbf = value; }

        [DataMember(Order = 9)]
        [DataDictionaryTerm("MTBF")]
        public float MTBF { get => mtbf; protected set => mtbf = value; }

        [DataMember(Order = 10)]
        [DataDictionaryTerm("MTTR")]
        public float MTTR { get => mttr; protected set => mttr = value; }

        [DataMember(Order = 11)]
        [DataDictionaryTerm("MOTBF")]
        public float MOTBF { get => motbf; protected set => motbf = value; }

        /// <summary>
        /// ChangeOver is an int like the three times at Order 1 to 3, unlike the float mean times
        /// around it.
        /// </summary>
        [DataMember(Order = 12)]
        [DataDictionaryTerm("Change Over Time")]
        public int ChangeOver { get => changeOver; protected set => changeOver = value; }

        [DataMember(Order = 13)]
        [DataDictionaryTerm("MTTA")]
        public float MTTA { get => mtta; protected set => mtta = value; }

        [DataMember(Order = 14)]
        [DataDictionaryTerm("MTBD")]
        public float MTBD { get => mtbd; protected set => mtbd = value; }

        [DataMember(Order = 15)]
        [DataDictionaryTerm("MPABF")]
        public float MPABF { get => mpabf; protected set => mpabf = value; }
    }
}
