namespace ZENDADOR.Services.Services.DowntimeOccasion
{
    /// <summary>
    /// What a caller sends to code a downtime occasion with a downtime type. DTODTTypeSetClient
    /// writes the members into the request body itself; null texts go as empty strings.
    /// </summary>
    public class CodeDowntimeOccasionRequestDTO
    {
        public int DTOccasionId { get; set; }

        public int DTTypeId { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Sent as given, not hashed.
        /// </summary>
        public string Password { get; set; }

        public string Notes { get; set; }

        public string Culture { get; set; }

        public string Improvements { get; set; }
    }
}
