namespace ZENDADOR.Client
{
    /// <summary>
    /// Where a client sends its request and how old a cached reply may be.
    /// </summary>
    public class ZendadorService
    {
        public ZendadorService(string baseUrl, int maxAge = 0)
        {
            BaseUrl = baseUrl;
            MaxAge = maxAge;
        }

        /// <summary>
        /// A null service gives one with no base URL.
        /// </summary>
        public ZendadorService(ZendadorService other)
        {
            if (other != null)
            {
                BaseUrl = other.BaseUrl;
                MaxAge = other.MaxAge;
            }
        }

        public string BaseUrl { get; }
        public int MaxAge { get; }
    }
}
