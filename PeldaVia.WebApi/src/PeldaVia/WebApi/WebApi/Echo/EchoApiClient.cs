/*
 * Probes the server with three diagnostic calls, each of which returns a bool rather than
 * throwing. IsPingDone expects a body reading PONG. IsError500Done and IsError403Done expect the
 * request itself to fail with a WebException carrying status 500 or 403. In each method an outer
 * catch turns every failure, including the method's own "Unexpected" ApplicationException, into
 * false.
 */
using System;
using System.Net;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.Common.Http;
using HttpMethod = PeldaVia.WebApi.Common.Http.HttpMethod;

namespace PeldaVia.WebApi.WebApi.Echo
{
    /// <summary>
    /// Клиент WebAPI веб-сервиса PeldaVia
    /// </summary>
    public class EchoApiClient : BaseWebApiAdapter
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public EchoApiClient(string webApiHost):
            base(new Uri(webApiHost))
        {
        }

        /// <summary>
        /// Метод проверки сознания
        /// </summary>
        public bool IsPingDone()
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/Echo/Ping";

            try
            {
                // The reply is then upper-cased and stripped of surrounding double quotes, so a
                // JSON string "\"pong\"" becomes PONG; a null reply becomes "" and fails the test,
                // and leading or trailing spaces are not trimmed.
                string resultContent = HttpClient.Send(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Get);

                // Страшно-волшебное ключевое слово
                if ((resultContent?.ToUpperInvariant().Trim('"') ?? "") == "PONG")
                {
                    return true;
                }

                // Что-то сломалось...
                throw new ApplicationException("Unexpected");
            }
            catch
            {
                // This bare catch also receives the "Unexpected" exception thrown just above, so a
                // wrong body and a transport failure both give false.
                return false;
            }
        }

        /// <summary>
        /// Метод вызова ответа 500
        /// </summary>
        public bool IsError500Done()
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/Echo/Error_500";

            // The outer try exists to turn the inner "Unexpected" exceptions and any
            // non-WebException failure into false.
            try
            {
                // Нормального варианта нет — через try...catch
                try
                {
                    // A normal return means the server did not fail as expected; the
                    // ApplicationException thrown next is not a WebException, so it skips the
                    // inner catch and reaches the outer one.
                    HttpClient.Send(
                        new Uri(commandUri, UriKind.Relative),
                        HttpMethod.Get);

                    // Что-то сломалось...
                    throw new ApplicationException("Unexpected");
                }
                catch (WebException e)
                {
                    // Only a WebException whose status, read by GetStatusCode, equals 500 counts
                    // as success; any other status, e.g. 404, is turned into "Unexpected" and ends
                    // as false.
                    if (GetStatusCode(e) == HttpStatusCode.InternalServerError)
                    {
                        return true;
                    }

                    // Что-то сломалось...
                    throw new ApplicationException("Unexpected");
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Метод вызова ответа 403
        /// </summary>
        public bool IsError403Done()
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/Echo/Error_403";

            // Same two-level structure as IsError500Done, but the expected status is 403
            // Forbidden.
            try
            {
                // Нормального варианта нет — через try...catch
                try
                {
                    HttpClient.Send(
                        new Uri(commandUri, UriKind.Relative),
                        HttpMethod.Get);

                    // Что-то сломалось...
                    throw new ApplicationException("Unexpected");
                }
                catch (WebException e)
                {
                    // Here a 500 reply counts as failure, the reverse of IsError500Done.
                    if (GetStatusCode(e) == HttpStatusCode.Forbidden)
                    {
                        return true;
                    }

                    // Что-то сломалось...
                    throw new ApplicationException("Unexpected");
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
