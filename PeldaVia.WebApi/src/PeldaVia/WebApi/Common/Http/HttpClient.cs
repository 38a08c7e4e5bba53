using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace PeldaVia.WebApi.Common.Http
{
    /// <summary>
    /// Sends requests to the service over HttpWebRequest with the adapter's cookies. A failed
    /// request (HTTP error, timeout, no connection) leaves as the WebException it raised.
    /// </summary>
    public class HttpClient
    {
        private readonly Uri baseUri;
        private readonly CookieContainer cookieContainer;

        /// <summary>
        /// Receives (bytes received, bytes in all) while a download that asks for it runs
        /// </summary>
        public IProgress<KeyValuePair<long, long>> InProgress { private get; set; }

        public HttpClient(Uri baseUri, CookieContainer cookieContainer)
        {
            this.baseUri = baseUri;
            this.cookieContainer = cookieContainer;
        }

        /// <summary>
        /// Request without a body; returns the text of the answer
        /// </summary>
        public string Send(Uri relativeUri, HttpMethod method)
        {
            return SendJson(relativeUri, method, null);
        }

        /// <summary>
        /// Request with a JSON body (none if json is null); returns the text of the answer
        /// </summary>
        public string SendJson(Uri relativeUri, HttpMethod method, string json)
        {
            var request = CreateRequest(new Uri(baseUri, relativeUri), method);
            if (method == HttpMethod.Post)
            {
                byte[] body = Encoding.UTF8.GetBytes(json ?? "");
                request.ContentType = "application/json; charset=utf-8";
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }

            return ReadText(request);
        }

        /// <summary>
        /// GET with query parameters; returns the text of the answer
        /// </summary>
        public string Get(Uri relativeUri, QueryParamsCollection queryParams)
        {
            return ReadText(CreateRequest(BuildUri(relativeUri, queryParams), HttpMethod.Get));
        }

        /// <summary>
        /// GET with query parameters, the answer read as bytes (left empty unless readContent);
        /// keepAlive keeps the connection open; reportProgress reports the download to InProgress.
        /// </summary>
        public HttpResponse GetHttpResponse(Uri relativeUri, QueryParamsCollection queryParams,
            bool readContent, bool keepAlive, bool reportProgress)
        {
            var request = CreateRequest(BuildUri(relativeUri, queryParams), HttpMethod.Get);
            request.KeepAlive = keepAlive;

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var data = new MemoryStream())
            {
                if (readContent)
                {
                    var buffer = new byte[64 * 1024];
                    long total = response.ContentLength;
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        data.Write(buffer, 0, read);
                        if (reportProgress)
                        {
                            InProgress?.Report(new KeyValuePair<long, long>(data.Length, total));
                        }
                    }
                }

                return new HttpResponse { DataAsBytes = data.ToArray() };
            }
        }

        private Uri BuildUri(Uri relativeUri, QueryParamsCollection queryParams)
        {
            var builder = new UriBuilder(new Uri(baseUri, relativeUri));
            builder.Query = string.Join("&", queryParams.Select(p =>
                Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
            return builder.Uri;
        }

        private HttpWebRequest CreateRequest(Uri uri, HttpMethod method)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method == HttpMethod.Post ? "POST" : "GET";
            request.CookieContainer = cookieContainer;
            request.Accept = "application/json";
            return request;
        }

        private static string ReadText(HttpWebRequest request)
        {
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
