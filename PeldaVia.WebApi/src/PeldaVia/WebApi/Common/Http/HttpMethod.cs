namespace PeldaVia.WebApi.Common.Http
{
    /// <summary>
    /// HTTP method of a request
    /// </summary>
    public enum HttpMethod
    {
        Get,
        Post
    }
}
