/*
 * Reads and answers user polls through three HTTP calls that share one pattern. Each builds a
 * relative command URI, sends a GET with query parameters or a POST with a JSON body through the
 * inherited HttpClient, and deserializes a CommandResult envelope. It throws ApplicationException
 * unless Status is Success. List returns poll headers for a language, Info returns one full poll
 * with its answer variants, and SetResponse posts the user's answers keyed by PollId. The class
 * keeps no state of its own, so it imposes no order on these calls.
 */
using System;
using Newtonsoft.Json;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.Common.Http;
using PeldaVia.WebApi.WebApi.Common;
using PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts;
using HttpMethod = PeldaVia.WebApi.Common.Http.HttpMethod;

namespace PeldaVia.WebApi.WebApi.CustomerPolling
{
    /// <summary>
    /// Клиент WebAPI веб-сервиса PeldaVia
    /// </summary>
    public sealed class CustomerPollingApiClient : BaseWebApiAdapter
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public CustomerPollingApiClient(string webApiHost):
            base(new Uri(webApiHost))
        {
        }

        /// <summary>
        /// Метод запроса списка голосований
        /// </summary>
        public PollingHeaderDto[] List(string languageID)
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/CustomerPolling/List";

            // The language code goes out under the query key "language"; languageID is passed on
            // unchanged, null included.
            var queryParams = new QueryParamsCollection()
            {
                {
                    "language",
                    languageID
                },
            };

            try
            {
                string resultContent = HttpClient.Get(
                    new Uri(commandUri, UriKind.Relative), queryParams);

                // Data is the array of headers; it is returned exactly as deserialized, with no
                // null or length check.
                var commandResult = JsonConvert
                    .DeserializeObject<CommandResult<PollingHeaderDto[]>>(
                        resultContent);

                // Вернулись ошибки
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    // The message joins the server's errors with ", ", so two errors "A" and "B"
                    // read "A, B".
                    throw new ApplicationException(
                        string.Join(", ", commandResult.Errors));
                }

                return commandResult.Data;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so failures reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Метод получения подробной информации и опроса
        /// </summary>
        public PollingDto Info(string ID)
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/CustomerPolling/Info";

            // The poll is identified by the string ID sent under the key "id"; it is not parsed as
            // a Guid here, so its format is left for the server to judge.
            var queryParams = new QueryParamsCollection()
            {
                {
                    "id",
                    ID
                },
            };

            try
            {
                string resultContent = HttpClient.Get(
                    new Uri(commandUri, UriKind.Relative), queryParams);

                var commandResult = JsonConvert
                    .DeserializeObject<CommandResult<PollingDto>>(
                        resultContent);

                // Same Success check as List: on failure the joined Errors become the exception
                // message and Data is never returned.
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    throw new ApplicationException(
                        string.Join(", ", commandResult.Errors));
                }

                return commandResult.Data;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Метод сохранения ответов на вопросы опроса
        /// </summary>
        public void SetResponse(PollingResponse pollingData)
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/CustomerPolling/SetResponse";

            // pollingData is serialized whole, so all four response fields are sent even when the
            // poll's Type uses only one of them.
            try
            {
                // Сериализуем запрос
                string jsonRequest = JsonConvert.SerializeObject(pollingData);

                // Запрос на сервер
                var resultContent = HttpClient.SendJson(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Post,
                    jsonRequest);

                // The reply is typed as CommandResult<PollingDto>, but only Status and Errors are
                // read; any Data is discarded.
                var commandResult = JsonConvert
                    .DeserializeObject<CommandResult<PollingDto>>(
                        resultContent);

                // Вернулись ошибки
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    throw new ApplicationException(
                        string.Join(", ", commandResult.Errors));
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so serialization, transport and status failures all reach
                // the caller.
                throw;
            }
        }
    }
}
