namespace ZENDADOR.Services.Articles
{
    /// <summary>
    /// An article's fields, sent by name in filters and as integers in import options and results.
    /// </summary>
    public enum ArticleField
    {
        Id,
        Number,
        Description,
        Sort,
        Updated,
        Notes,
        GoalCycleTime,
        notActive,
        ChangeoverTime,
        OrderCount,
        AmountPerPulseStart,
        AmountPerPulseEnd,
        ScrappedAmountPerPulse,
        ScrappedAmountUnitName,
        NumberOfPersons,
        MaterialCostPerUnit,
        CS1,
        CS2,
        CS3,
        CS4,
        CS5,
        CS6,
        CS7,
        CS8,
        CS9,
        CS10,
        Document,
        DistributionFactor
    }
}
