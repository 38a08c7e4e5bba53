/*
 * Lists published files page by page and downloads a file's content, reporting transfer progress
 * through one shared Progress object. The constructor gives Progress to the inherited HttpClient
 * as InProgress, so handlers attached to Progress.ProgressChanged receive whatever the client
 * reports, for List and Download alike. Progress<T> posts its callbacks to the
 * SynchronizationContext captured when it is created, so building this client on a UI thread runs
 * those handlers on that thread. List turns the optional fields of a ListPublishFilesRequest into
 * query parameters and unwraps a CommandResult. Download returns the raw response bytes, with no
 * envelope.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.WebApi.Common;
using PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts;

namespace PeldaVia.WebApi.WebApi.CustomerPublishFiles
{
    /// <summary>
    /// Клиент WebAPI веб-сервиса PeldaVia
    /// </summary>
    public class CustomerPublishFilesApiClient : BaseWebApiAdapter
    {
        /// <summary>
        /// Объект, который дёргает делегат, назначенный в ProgressChanged
        /// </summary>
        public Progress<KeyValuePair<long, long>> Progress { get; } = 
            new Progress<KeyValuePair<long, long>>();

        /// <summary>
        /// Конструктор
        /// </summary>
        public CustomerPublishFilesApiClient(string webApiHost):
            base(new Uri(webApiHost))
        {
            // Присоединяем отображение в UI-интерфейсе
            HttpClient.InProgress = Progress;
        }

        /// <summary>
        /// Получить список рассылки
        /// </summary>
        public PageableReadOnlyCollection<PublishFileHeaderDto> List(
            ListPublishFilesRequest request)
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/CustomerPublishFiles/List";

            // Only fields that carry a value become query keys, so a request with every field
            // unset sends a GET with no parameters.
            var queryParams = new QueryParamsCollection();
            if (request.Filter_Id.HasValue)
            {
                // Guid.ToString() uses the hyphenated "D" format of 8-4-4-4-12 hex digits.
                queryParams["Filter_Id"] = request.Filter_Id.Value.ToString();
            }

            // Both null and empty category strings are left out of the query.
            if (!string.IsNullOrEmpty(request.Filter_CategoryFile))
            {
                queryParams["Filter_CategoryFile"] = request.Filter_CategoryFile;
            }

            // Page and PageCount are sent as given; the Range limits on FilterCommandBase are not
            // checked here, so Page = 0 and PageCount = 20 become "0" and "20".
            if (request.Page.HasValue)
            {
                queryParams["Page"] = request.Page.Value.ToString();
            }

            if (request.PageCount.HasValue)
            {
                queryParams["PageCount"] = request.PageCount.Value.ToString();
            }

            if (request.SortOrder.HasValue)
            {
                // The enum's ToString() yields the member name, not its numeric value.
                queryParams["SortOrder"] = request.SortOrder.Value.ToString();
            }

            try
            {
                var resultContent = HttpClient.Get(
                    new Uri(commandUri, UriKind.Relative), queryParams);

                // Data is the page of headers wrapped in a PageableReadOnlyCollection; it is
                // returned only when Status is Success.
                var commandResult = JsonConvert
                    .DeserializeObject<CommandResult<
                        PageableReadOnlyCollection<PublishFileHeaderDto>>>(
                        resultContent);

                // Вернулись ошибки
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
        /// Загрузить содержимое файла обновлений
        /// </summary>
        public byte[] Download(Guid id)
        {
            // URI запрашиваемого метода
            const string commandUri = "/api/mvc/CustomerPublishFiles/Download";

            // The file is selected by Id, sent in the same hyphenated Guid format.
            var queryParams = new QueryParamsCollection()
            {
                { "Id", id.ToString() },
            };

            try
            {
                // The body is file content rather than a JSON CommandResult, so GetHttpResponse is
                // used in place of Get and no Status or Errors check takes place in this method.
                var httpResponse = HttpClient.GetHttpResponse(
                    new Uri(commandUri, UriKind.Relative), 
                    queryParams, 
                    true,
                    false,
                    true);

                // The whole file is returned in one byte array.
                return httpResponse.DataAsBytes;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace.
                throw;
            }
        }
    }
}
