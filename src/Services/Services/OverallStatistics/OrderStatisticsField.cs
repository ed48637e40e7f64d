/*
 * Lists the field names a caller can ask the statistics services to return, grouped by the class
 * that declares the matching data member. Only the names are sent, not the numbers. The implicit
 * values start at 0 in declaration order, so inserting a member renumbers every later one but
 * changes no name in the query.
 */
namespace ZENDADOR.Services.Services.OverallStatistics
{
    /// <summary>
    /// A reply field the caller expects from the order, article, team and shift statistics
    /// services. The clients send the names as they are, comma-joined, in the "fields" query;
    /// they are the DataMember names of Statistics, BaseOrderStatistics and OrderStatistics, so
    /// renaming a member here changes what is asked for.
    /// </summary>
    public enum OrderStatisticsField
    {
        // Statistics
        OperatorStation_Id, ScheduledTime, PlannedTime, NotPlanProd, AvailLoss, TechnicalAvailabilityLoss,
        SpeedLoss, ReworkLoss, SystemLoss, AvailTime, ProdTime, RunTime, TotalProducedAmountOEE,
        TotalScrappedAmountOEE, ApprovedAmountOEE, TotalProducedAmount, TotalScrappedAmount, ApprovedAmount,
        SpeedCalcLoss, EstimProdTime, Availability, Availability_capped, Performance, Performance_capped,
        Quality, Quality_capped, OEE, OEE_capped, OEEGoal, AvailabilityGoal, PerformanceGoal, QualityGoal,
        GoalCycleTimeInSeconds, GoalCycleTimeInUnits, CycleTimeInSeconds, CycleTimeInUnits,
        SpeedGoalInSeconds, SpeedGoalInUnits, SpeedInSeconds, SpeedInUnits, AutoScrap, AutoScrapOEE,
        PaceInSeconds, PaceInUnits, TotalTime, PaceGoalInSeconds, PaceGoalInUnits, AvailabilityPerformance,
        PerformanceLoss, QualityLoss, IEE, QualityRatio, TechnicalAvailability, TechnicalAvailabilityGoal,
        Loading, TEEP, ScrapLoss, MachineGoalCycleTime, MachineCycleTimeInSeconds, MachineCycleTimeInUnits,
        /// <summary>
        /// These seven mean-time names match the MOTBF to MPABF properties of MeanTimeDto.
        /// </summary>
        MOTBF, MTBD, MTBF, MTTA, MTTR, MCBF, MPABF,

        // BaseOrderStatistics
        Article_Id, ArticleNumber, Notes, RiggTime, CS1, CS2, CS3, CS4, CS5, CS6, CS7, CS8, ProdPlaceName,
        /// <summary>
        /// Example: asking for OrderNumber and Completed sends fields=OrderNumber,Completed, with
        /// the enum names unchanged.
        /// </summary>
        OperatorStationName, AmountUnit, Order_Id, OrderNumber, UserId, Completed, EstimatedAmount, Active,
        ProductDescription, NumberOfPersonsCurrent, Priority, MedianCycleTimeInSeconds,
        /// <summary>
        /// OrderStartTime and OrderEndTime are the DataMember names of the private text properties
        /// of BaseOrderStatistics, so asking for them returns the dates in their serialized string
        /// form.
        /// </summary>
        MedianCycleTimeInUnits, OrderStartTime, OrderEndTime,

        // OrderStatistics
        ChangeOverTimeSec, Flag, Extra, OPUnitTime, First, Second, AmountPerUnit, ReportNo,
        NumberOfPersonsPlanned, NumberOfPersonsUsed, ToWorkCenter, PercLowerPlanned, PercGreaterPlanned,
        ExportStatus, AmountPerPulseStart, OPUnitTimeInclPlanningFactor, ReportId, OrderMaterialSequence,
        FixtureWeight, StatusMPS, MaterialCostPerUnit, SalesPrice, OrderSpecificCost, ArticleType,
        CustomerName, GoalCycleTimeMachine, CS1Name, CS2Name, CS3Name, CS4Name, CS5Name, CS6Name, CS7Name,
        CS8Name, CS9Name, CS10Name, CS11Name, CS12Name, CS13Name, CS14Name, ArticleDescription,
        MedianSpeedInSeconds, MedianSpeedInUnits, PUTimeEnd, PUTimeStart, PUTimeScrapped,
        LastBatchTotalProducedAmount, AmountPerScrapUnit, AmountPerScrapFactor, DistributionFactor, Operation,
        Unit, UseStartCounter, ManualOrderHandle, MultipleOrdersType, UnitId, LastBatchProducedAmount,
        DowntimeOccasionCount, Updated, StartTime_planned, EndTime_planned, ProdTime_planned, Imported,
        /// <summary>
        /// CsFields is the last member and has the highest implicit value; adding a name after it
        /// renumbers nothing.
        /// </summary>
        ExportDate, FirstObStartTime, FirstObEndTime, LastObStartTime, LastObEndTime, CsFields
    }
}
