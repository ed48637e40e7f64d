namespace ZENDADOR.Abstract.Entities
{
    /// <summary>
    /// A level of the factory tree; its integer is the grouptype the service reads, so the values
    /// must not change.
    /// </summary>
    public enum FactoryDivision
    {
        ProdPlace = 0,
        OperatorStation = 1,
        Department = 2,
        Site = 3
    }
}
