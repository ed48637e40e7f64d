/*
 * Carries one period's overall production figures for a production place and operator station as a
 * WCF data contract. Times and losses are integers, while amounts and ratios are mostly nullable
 * doubles: availability, performance, quality, OEE, goals, cycle times, speeds, paces and
 * mean-time figures. The public constructor passes the place, machine and period identity to
 * BaseDTOForPeriod and copies every other argument unchanged into its matching private field, so
 * no value is computed here. Each value is read through a property with a protected setter, and
 * attributes tie that property to a serialized member, a dictionary term, a formula text or a
 * database column.
 */
using ZENDADOR.Abstract.Attributes;
using ZENDADOR.Abstract.Entities;
using System;
using System.Runtime.Serialization;

namespace ZENDADOR.Services.Services.OverallStatistics
{
    /// <summary>
    /// Serialized clients match on the contract name and namespace, not the CLR class name, so
    /// changing either string stops existing payloads from binding even when every member is
    /// unchanged.
    /// </summary>
    [DataContract(Name = "Statistics", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class Statistics : BaseDTOForPeriod
    {
        /// <summary>
        /// Backing fields for the properties below, written only by the constructor or the
        /// protected setters. Time and loss values are plain ints, so an absent value reads as 0;
        /// most amounts and ratios are nullable doubles, so null stays distinguishable from zero.
        /// </summary>
        int operatorStation_Id;
        int scheduledTime;
        int plannedTime;
        int notPlanProd;
        int availLoss;
        int technicalAvailabilityLoss;
        int speedLoss;
        int reworkLoss;
        int systemLoss;
        int availTime;
        int prodTime;
        int runTime;
        /// <summary>
        /// The OEE-suffixed amounts and the plain amounts further down are separate fields from
        /// separate constructor arguments. The code neither checks nor computes any relation
        /// between them, such as produced minus scrapped equalling approved.
        /// </summary>
        double? totalProducedAmountOEE;
        double? totalScrappedAmountOEE;
        double? approvedAmountOEE;
        double? totalProducedAmount;
        double? totalScrappedAmount;
        double? approvedAmount;
        int speedCalcLoss;
        int estimProdTime;
        /// <summary>
        /// The four headline ratios are each held twice, as a raw value and a *_capped value, and
        /// the capped one is filled only from its own constructor argument.
        /// </summary>
        double? availability;
        double? availability_capped;
        double? performance;
        double? performance_capped;
        double? quality;
        double? quality_capped;
        double? oee;
        double? oee_capped;
        double? oeeGoal;
        double? availabilityGoal;
        double? performanceGoal;
        double? qualityGoal;
        double? goalCycleTimeInSeconds;
        double? goalCycleTimeInUnits;
        double? cycleTimeInSeconds;
        double? cycleTimeInUnits;
        double? speedGoalInSeconds;
        double? speedGoalInUnits;
        double? speedInSeconds;
        double? speedInUnits;
        /// <summary>
        /// Unlike the other amounts, autoScrap and autoScrapOEE are non-nullable doubles, so they
        /// default to 0 instead of null when left unset.
        /// </summary>
        double autoScrap;
        double autoScrapOEE;
        double? paceInSeconds;
        double? paceInUnits;
        int totalTime;
        double? paceGoalInSeconds;
        double? paceGoalInUnits;
        double? availabilityPerformance;
        int performanceLoss;
        int qualityLoss;
        double? iee;
        double? qualityRatio;
        double? technicalAvailability;
        double? technicalAvailabilityGoal;
        double? loading;
        double? teep;
        double? scrapLoss;
        double? machineGoalCycleTime;
        double? machineCycleTimeInSeconds;
        double? machineCycleTimeInUnits;
        double? motbf;
        double? mtbd;
        double? mtbf;
        double? mtta;
        double? mttr;
        double? mcbf;
        double? mpabf;

        /// <summary>
        /// Leaves every field at its default of 0 or null and exists for subclasses such as
        /// TeamHistoryStatistics. DataContractSerializer builds instances without running any
        /// constructor, so logic placed here would not run on deserialization.
        /// </summary>
        protected Statistics() { }

        /// <summary>
        /// Takes 72 positional arguments. The first five are the place id, two machine ids, period
        /// key and time zone, and they go to BaseDTOForPeriod; the other 67 map one to one, in
        /// field order, to the fields above. Long runs of neighbouring parameters share a type (int
        /// or double?), so swapping two at a call site compiles silently. Named arguments keep call
        /// sites correct if parameters are added or reordered.
        /// </summary>
        public Statistics(int prodplaceId,
                         string impMachineId,
                         string maintSysExternalId,
                         long? periodKeyId,
                         TimeZoneInfo zone,
                         int operatorStation_Id,
                         int scheduledTime,
                         int plannedTime,
                         int notPlanProd,
                         int availLoss,
                         int technicalAvailabilityLoss,
                         int speedLoss,
                         int reworkLoss,
                         int systemLoss,
                         int availTime,
                         int prodTime,
                         int runTime,
                         double? totalProducedAmountOEE,
                         double? totalScrappedAmountOEE,
                         double? approvedAmountOEE,
                         double? totalProducedAmount,
                         double? totalScrappedAmount,
                         double? approvedAmount,
                         int speedCalcLoss,
                         int estimProdTime,
                         double? availability,
                         double? availability_capped,
                         double? performance,
                         double? performance_capped,
                         double? quality,
                         double? quality_capped,
                         double? oee,
                         double? oee_capped,
                         double? oeeGoal,
                         double? availabilityGoal,
                         double? performanceGoal,
                         double? qualityGoal,
                         double? goalCycleTimeInSeconds,
                         double? goalCycleTimeInUnits,
                         double? cycleTimeInSeconds,
                         double? cycleTimeInUnits,
                         double? speedGoalInSeconds,
                         double? speedGoalInUnits,
                         double? speedInSeconds,
                         double? speedInUnits,
                         double autoScrap,
                         double autoScrapOEE,
                         double? paceInSeconds,
                         double? paceInUnits,
                         int totalTime,
                         double? paceGoalInSeconds,
                         double? paceGoalInUnits,
                         double? availabilityPerformance,
                         int performanceLoss,
                         int qualityLoss,
                         double? iee,
                         double? qualityRatio,
                         double? technicalAvailability,
                         double? technicalAvailabilityGoal,
                         double? loading,
                         double? teep,
                         double? scrapLoss,
                         double? machineGoalCycleTime,
                         double? machineCycleTimeInSeconds,
                         double? machineCycleTimeInUnits,
                         double? motbf,
                         double? mtbd,
                         double? mtbf,
                         double? mtta,
                         double? mttr,
                         double? mcbf,
                         double? mpabf)
           : base(prodplaceId, impMachineId, maintSysExternalId, periodKeyId, zone)
        {
            // Straight copies with no validation or clamping: a negative time or an availability
            // of 120 is stored exactly as given. Each *_capped field holds only what the caller
            // computed, because nothing here derives it from the uncapped value.
            this.operatorStation_Id = operatorStation_Id;
            this.scheduledTime = scheduledTime;
            this.plannedTime = plannedTime;
            this.notPlanProd = notPlanProd;
            this.availLoss = availLoss;
            this.technicalAvailabilityLoss = technicalAvailabilityLoss;
            this.speedLoss = speedLoss;
            this.reworkLoss = reworkLoss;
            this.systemLoss = systemLoss;
            this.availTime = availTime;
            this.prodTime = prodTime;
            this.runTime = runTime;
            this.totalProducedAmountOEE = totalProducedAmountOEE;
            this.totalScrappedAmountOEE = totalScrappedAmountOEE;
            this.approvedAmountOEE = approvedAmountOEE;
            this.totalProducedAmount = totalProducedAmount;
            this.totalScrappedAmount = totalScrappedAmount;
            this.approvedAmount = approvedAmount;
            this.speedCalcLoss = speedCalcLoss;
            this.estimProdTime = estimProdTime;
            this.availability = availability;
            this.availability_capped = availability_capped;
            this.performance = performance;
            this.performance_capped = performance_capped;
            this.quality = quality;
            this.quality_capped = quality_capped;
            this.oee = oee;
            this.oee_capped = oee_capped;
            this.oeeGoal = oeeGoal;
            this.availabilityGoal = availabilityGoal;
            this.performanceGoal = performanceGoal;
            this.qualityGoal = qualityGoal;
            this.goalCycleTimeInSeconds = goalCycleTimeInSeconds;
            this.goalCycleTimeInUnits = goalCycleTimeInUnits;
            this.cycleTimeInSeconds = cycleTimeInSeconds;
            this.cycleTimeInUnits = cycleTimeInUnits;
            this.speedGoalInSeconds = speedGoalInSeconds;
            this.speedGoalInUnits = speedGoalInUnits;
            this.speedInSeconds = speedInSeconds;
            this.speedInUnits = speedInUnits;
            this.autoScrap = autoScrap;
            this.autoScrapOEE = autoScrapOEE;
            this.paceInSeconds = paceInSeconds;
            this.paceInUnits = paceInUnits;
            this.totalTime = totalTime;
            this.paceGoalInSeconds = paceGoalInSeconds;
            this.paceGoalInUnits = paceGoalInUnits;
            this.availabilityPerformance = availabilityPerformance;
            this.performanceLoss = performanceLoss;
            this.qualityLoss = qualityLoss;
            this.iee = iee;
            this.qualityRatio = qualityRatio;
            this.technicalAvailability = technicalAvailability;
            this.technicalAvailabilityGoal = technicalAvailabilityGoal;
            this.loading = loading;
            this.teep = teep;
            this.scrapLoss = scrapLoss;
            this.machineGoalCycleTime = machineGoalCycleTime;
            this.machineCycleTimeInSeconds = machineCycleTimeInSeconds;
            this.machineCycleTimeInUnits = machineCycleTimeInUnits;
            this.motbf = motbf;
            this.mtbd = mtbd;
            this.mtbf = mtbf;
            this.mtta = mtta;
            this.mttr = mttr;
            this.mcbf = mcbf;
            this.mpabf = mpabf;
        }

        /// <summary>
        /// Every member in this class uses Order = 1. DataContractSerializer writes base class
        /// members first, then members of equal Order alphabetically, so the wire order follows
        /// property names rather than their position in this file. Adding a property therefore
        /// places it alphabetically among the others.
        /// </summary>
        [DataMember(Order = 1)]
        public int OperatorStation_Id { get => operatorStation_Id; protected set => operatorStation_Id = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Scheduled Time")]
        public int ScheduledTime { get => scheduledTime; protected set => scheduledTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Planned Production Time")]
        public int PlannedTime { get => plannedTime; protected set => plannedTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Planned Downtime")]
        public int NotPlanProd { get => notPlanProd; protected set => notPlanProd = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Availability Loss")]
        public int AvailLoss { get => availLoss; protected set => availLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Technical Availability Loss")]
        public int TechnicalAvailabilityLoss { get => technicalAvailabilityLoss; protected set => technicalAvailabilityLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Speed Loss")]
        public int SpeedLoss { get => speedLoss; protected set => speedLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Rework Loss")]
        public int ReworkLoss { get => reworkLoss; protected set => reworkLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("System Loss")]
        public int SystemLoss { get => systemLoss; protected set => systemLoss = value; }

        /// <summary>
        /// AvailTime and ProdTime both carry the dictionary term text Production Time, so that term
        /// alone does not tell the two values apart.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Production Time")]
        public int AvailTime { get => availTime; protected set => availTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Production Time")]
        public int ProdTime { get => prodTime; protected set => prodTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Run Time")]
        public int RunTime { get => runTime; protected set => runTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Produced Amount OEE")]
        public double? TotalProducedAmountOEE { get => totalProducedAmountOEE; protected set => totalProducedAmountOEE = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Scrapped Amount OEE")]
        public double? TotalScrappedAmountOEE { get => totalScrappedAmountOEE; protected set => totalScrappedAmountOEE = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Approved Amount OEE")]
        public double? ApprovedAmountOEE { get => approvedAmountOEE; protected set => approvedAmountOEE = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Produced Amount")]
        public double? TotalProducedAmount { get => totalProducedAmount; protected set => totalProducedAmount = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Scrapped Amount")]
        public double? TotalScrappedAmount { get => totalScrappedAmount; protected set => totalScrappedAmount = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Approved Amount")]
        public double? ApprovedAmount { get => approvedAmount; protected set => approvedAmount = value; }

        /// <summary>
        /// SpeedCalcLoss carries the same Speed Loss term text as SpeedLoss. The two are stored in
        /// separate fields, and neither is derived from the other here.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Speed Loss")]
        public int SpeedCalcLoss { get => speedCalcLoss; protected set => speedCalcLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Estimated Production Time")]
        public int EstimProdTime { get => estimProdTime; protected set => estimProdTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Availability")]
        public double? Availability { get => availability; protected set => availability = value; }

        /// <summary>
        /// The Formula text describes clamping to the 0 to 100 range, so 104.2 becomes 100, -3
        /// becomes 0 and 87.5 stays 87.5. The property itself returns whatever the constructor
        /// received.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryRelatedTerm("Availability")]
        [Formula("=Availability>100?=>100;Availability<0?=>0;Availability")]
        public double? Availability_capped { get => availability_capped; protected set => availability_capped = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Performance")]
        public double? Performance { get => performance; protected set => performance = value; }

        /// <summary>
        /// Same clamp text as Availability_capped, applied to Performance. This value and
        /// Performance come from two separate constructor arguments and are never compared here.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryRelatedTerm("Performance")]
        [Formula("=Performance>100?=>100;Performance<0?=>0;Performance")]
        public double? Performance_capped { get => performance_capped; protected set => performance_capped = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Quality")]
        public double? Quality { get => quality; protected set => quality = value; }

        [DataMember(Order = 1)]
        [DataDictionaryRelatedTerm("Quality")]
        [Formula("=Quality>100?=>100;Quality<0?=>0;Quality")]
        public double? Quality_capped { get => quality_capped; protected set => quality_capped = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("OEE")]
        public double? OEE { get => oee; protected set => oee = value; }

        /// <summary>
        /// OEE_capped follows the same 0 to 100 clamp text. It is passed in independently of the
        /// three capped component values and is not computed from them in this class.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryRelatedTerm("OEE")]
        [Formula("=OEE>100?=>100;OEE<0?=>0;OEE")]
        public double? OEE_capped { get => oee_capped; protected set => oee_capped = value; }

        /// <summary>
        /// The goal properties carry DatabaseField attributes naming a table and a column as
        /// literal strings, so those strings do not follow a column rename.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("ProdPlace", "OEEGoal")]
        public double? OEEGoal { get => oeeGoal; protected set => oeeGoal = value; }

        /// <summary>
        /// AvailabilityGoal maps to the ProdPlace GoalPrc column, whose name differs from the
        /// property's, so searching the schema by property name will not find it.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("ProdPlace", "GoalPrc")]
        public double? AvailabilityGoal { get => availabilityGoal; protected set => availabilityGoal = value; }

        [DataMember(Order = 1)]
        [DatabaseField("OperatorStation", "OPEfficiency")]
        public double? PerformanceGoal { get => performanceGoal; protected set => performanceGoal = value; }

        /// <summary>
        /// QualityGoal is tied to the OperatorStation ScrappedGoalKass column only through this
        /// attribute string, because the two names share nothing.
        /// </summary>
        [DataMember(Order = 1)]
        [DatabaseField("OperatorStation", "ScrappedGoalKass")]
        public double? QualityGoal { get => qualityGoal; protected set => qualityGoal = value; }

        /// <summary>
        /// Each cycle time, speed and pace comes in two forms. The InSeconds form is tagged with a
        /// dictionary term, and the InUnits form is usually tagged with a Term template. The two
        /// forms are independent constructor arguments, so any conversion between them happens
        /// before this object is built.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Goal Cycle Time")]
        public double? GoalCycleTimeInSeconds { get => goalCycleTimeInSeconds; protected set => goalCycleTimeInSeconds = value; }

        /// <summary>
        /// GoalCycleTimeInUnits has no Term template, unlike the other InUnits properties, and is
        /// serialized only through its DataMember attribute.
        /// </summary>
        [DataMember(Order = 1)]
        public double? GoalCycleTimeInUnits { get => goalCycleTimeInUnits; protected set => goalCycleTimeInUnits = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Cycle Time")]
        public double? CycleTimeInSeconds { get => cycleTimeInSeconds; protected set => cycleTimeInSeconds = value; }

        /// <summary>
        /// The Term text embeds a [TimeLabel] placeholder. Some templates also embed another
        /// bracketed term such as [Goal Speed], and the trailing spaces in several templates are
        /// part of the literal string.
        /// </summary>
        [DataMember(Order = 1)]
        [Term("=Cycle Time [TimeLabel]/units ")]
        public double? CycleTimeInUnits { get => cycleTimeInUnits; protected set => cycleTimeInUnits = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Goal Speed")]
        public double? SpeedGoalInSeconds { get => speedGoalInSeconds; protected set => speedGoalInSeconds = value; }

        [DataMember(Order = 1)]
        [Term("=[Goal Speed] units/[TimeLabel]")]
        public double? SpeedGoalInUnits { get => speedGoalInUnits; protected set => speedGoalInUnits = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Speed")]
        public double? SpeedInSeconds { get => speedInSeconds; protected set => speedInSeconds = value; }

        [DataMember(Order = 1)]
        [Term("=Speed units/[TimeLabel] ")]
        public double? SpeedInUnits { get => speedInUnits; protected set => speedInUnits = value; }

        [DataMember(Order = 1)]
        [Term("Auto scrapped amount")]
        public double AutoScrap { get => autoScrap; protected set => autoScrap = value; }

        [DataMember(Order = 1)]
        [Term("Auto scrapped amount OEE")]
        public double AutoScrapOEE { get => autoScrapOEE; protected set => autoScrapOEE = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Pace")]
        public double? PaceInSeconds { get => paceInSeconds; protected set => paceInSeconds = value; }

        [DataMember(Order = 1)]
        [Term("=Pace units/[TimeLabel]")]
        public double? PaceInUnits { get => paceInUnits; protected set => paceInUnits = value; }

        /// <summary>
        /// TotalTime carries no dictionary term or Term attribute but is still serialized because
        /// of DataMember. Its int type means an unset value arrives as 0.
        /// </summary>
        [DataMember(Order = 1)]
        public int TotalTime { get => totalTime; protected set => totalTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Goal Pace")]
        public double? PaceGoalInSeconds { get => paceGoalInSeconds; protected set => paceGoalInSeconds = value; }

        [DataMember(Order = 1)]
        [Term("[Goal Pace] units/[TimeLabel]")]
        public double? PaceGoalInUnits { get => paceGoalInUnits; protected set => paceGoalInUnits = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Availability Performance")]
        public double? AvailabilityPerformance { get => availabilityPerformance; protected set => availabilityPerformance = value; }

        /// <summary>
        /// PerformanceLoss and QualityLoss are ints like the earlier time losses. ScrapLoss further
        /// down is a nullable double and so can be absent.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Performance Loss")]
        public int PerformanceLoss { get => performanceLoss; protected set => performanceLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Quality Loss")]
        public int QualityLoss { get => qualityLoss; protected set => qualityLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("IEE")]
        public double? IEE { get => iee; protected set => iee = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Quality Ratio")]
        public double? QualityRatio { get => qualityRatio; protected set => qualityRatio = value; }

        /// <summary>
        /// TechnicalAvailability and its goal are nullable doubles filled from their own arguments,
        /// while TechnicalAvailabilityLoss above is a non-nullable int.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("Technical Availability")]
        public double? TechnicalAvailability { get => technicalAvailability; protected set => technicalAvailability = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Technical Availability Goal")]
        public double? TechnicalAvailabilityGoal { get => technicalAvailabilityGoal; protected set => technicalAvailabilityGoal = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Loading")]
        public double? Loading { get => loading; protected set => loading = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("TEEP")]
        public double? TEEP { get => teep; protected set => teep = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Scrap Loss")]
        public double? ScrapLoss { get => scrapLoss; protected set => scrapLoss = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Machine Goal Cycle Time")]
        public double? MachineGoalCycleTime { get => machineGoalCycleTime; protected set => machineGoalCycleTime = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("Machine Cycle Time")]
        public double? MachineCycleTimeInSeconds { get => machineCycleTimeInSeconds; protected set => machineCycleTimeInSeconds = value; }

        [DataMember(Order = 1)]
        [Term("[Machine Goal Cycle Time] [TimeLabel]/unit")]
        public double? MachineCycleTimeInUnits { get => machineCycleTimeInUnits; protected set => machineCycleTimeInUnits = value; }

        /// <summary>
        /// The mean-time and mean-count figures are nullable, so a period can report them as absent
        /// rather than as 0.
        /// </summary>
        [DataMember(Order = 1)]
        [DataDictionaryTerm("MOTBF")]
        public double? MOTBF { get => motbf; protected set => motbf = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("MTBD")]
        public double? MTBD { get => mtbd; protected set => mtbd = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("MTBF")]
        public double? MTBF { get => mtbf; protected set => mtbf = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("MTTA")]
        public double? MTTA { get => mtta; protected set => mtta = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("MTTR")]
        public double? MTTR { get => mttr; protected set => mttr = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("MCBF")]
        public double? MCBF { get => mcbf; protected set => mcbf = value; }

        [DataMember(Order = 1)]
        [DataDictionaryTerm("MPABF")]
        public double? MPABF { get => mpabf; protected set => mpabf = value; }
    }
}
