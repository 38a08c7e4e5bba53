using System;
using System.Net;
using PeldaVia.WebApi.Common.Http;

namespace PeldaVia.WebApi.Common
{
    /// <summary>
    /// Base of the WebAPI clients: one HTTP client per adapter, bound to the service address
    /// given to the constructor, and the cookie container that client sends and fills.
    /// </summary>
    public abstract class BaseWebApiAdapter
    {
        /// <summary>
        /// Cookies of this client; the session cookie set by the server lands here.
        /// </summary>
        public CookieContainer CookieContainer { get; } = new CookieContainer();

        /// <summary>
        /// Sends the requests; routes are relative to the service address.
        /// </summary>
        protected HttpClient HttpClient { get; }

        /// <summary>
        /// Constructor; baseUri is the root address of the service
        /// </summary>
        protected BaseWebApiAdapter(Uri baseUri)
        {
            HttpClient = new HttpClient(baseUri, CookieContainer);
        }

        /// <summary>
        /// HTTP status of a failed request, or null when no answer came
        /// </summary>
        protected static HttpStatusCode? GetStatusCode(WebException e)
        {
            return (e.Response as HttpWebResponse)?.StatusCode;
        }
    }
}
