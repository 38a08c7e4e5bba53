/*
 * Reports one system's identifier and two version strings to the server in a single call.
 * SetCustomerData wraps the values in a CustomerSysInfoDto inside a CustomerSysInfo envelope,
 * serializes it to JSON and posts it to a relative command URI through the inherited HttpClient.
 * It then reads the reply as a CommandResult and either returns normally or throws, depending on
 * Status.
 */
using System;
using Newtonsoft.Json;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.Common.Http;
using PeldaVia.WebApi.WebApi.Common;
using PeldaVia.WebApi.WebApi.CustomerData.DataContracts;
using HttpMethod = PeldaVia.WebApi.Common.Http.HttpMethod;

namespace PeldaVia.WebApi.WebApi.CustomerData
{
    /// <summary>
    /// Клиент WebAPI веб-сервиса PeldaVia
    /// </summary>
    public sealed class CustomerDataApiClient : BaseWebApiAdapter
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public CustomerDataApiClient(string webApiHost):
            base(new Uri(webApiHost))
        {
        }

        /// <summary>
        /// Команда сохранения
        /// </summary>
        public void SetCustomerData(Guid sysId, string versionOS, string versionPX)
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/CustomerData/SetCustomerData";

            try
            {
                // Сериализуем запрос
                string jsonRequest = JsonConvert.SerializeObject(new CustomerSysInfo()
                {
                    SysInfo = new CustomerSysInfoDto()
                    {
                        SystemId = sysId,
                        VersionOS = versionOS,
                        VersionPX = versionPX,
                    }
                });

                // Запрос на сервер
                var resultContent = HttpClient.SendJson(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Post,
                    jsonRequest);

                // The reply is a CommandResult envelope; with VoidResult as the data type, only
                // Status and Errors are read here.
                var commandResult = JsonConvert
                    .DeserializeObject<CommandResult<VoidResult>>(
                        resultContent);

                // Вернулись ошибки
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    // Any status other than Success becomes an ApplicationException whose message
                    // joins the server's errors with ", ", e.g. ["A", "B"] gives "A, B".
                    throw new ApplicationException(
                        string.Join(", ", commandResult.Errors));
                }
            }
            catch (Exception)
            {
                // The bare throw rethrows the same exception with its original stack trace, so
                // callers see transport, JSON and status failures unchanged.
                throw;
            }
        }
    }
}
