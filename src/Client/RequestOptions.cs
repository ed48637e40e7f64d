/*
 * Holds three boolean request flags, each false until set.
 */
namespace ZENDADOR.Client
{
    public class RequestOptions
    {
        public bool ClearCache { get; set; }
        public bool IsTestMode { get; set; }
        public bool UseImpMachineId { get; set; }
    }
}
