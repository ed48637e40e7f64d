namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// The member groups of DowntimeStatisticsDTO a request can ask for; the names are sent
    /// joined with "," as the fields query value.
    /// </summary>
    public enum DowntimeStatisticsFieldGroup
    {
        /// <summary>DTOCount and UncodedDTOCount.</summary>
        Counts,
        /// <summary>DowntimeTime.</summary>
        Times,
        /// <summary>MTBF, MTTR, MTTA and MTBD.</summary>
        MeanTimes
    }
}
