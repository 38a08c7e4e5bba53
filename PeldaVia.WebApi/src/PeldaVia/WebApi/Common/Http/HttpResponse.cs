namespace PeldaVia.WebApi.Common.Http
{
    /// <summary>
    /// Answer of the service read as raw data
    /// </summary>
    public class HttpResponse
    {
        /// <summary>
        /// Body of the answer
        /// </summary>
        public byte[] DataAsBytes { get; set; }
    }
}
