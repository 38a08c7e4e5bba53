/*
 * Reads cloud material profiles from the service: folder listings page by page, and file contents
 * piece by piece. Each public method puts its arguments into a query and passes it to Read, which
 * sends a GET through the adapter's HttpClient, parses the JSON command result, and returns its
 * Data or throws.
 */
using System;
using Newtonsoft.Json;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.WebApi.CloudMaterialProfile.DataContracts;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.CloudMaterialProfile
{
    /// <summary>
    /// Клиент WebAPI веб-сервиса PeldaVia: облачные профили материалов (папки и файлы)
    /// </summary>
    public sealed class CloudMaterialProfileApiClient : BaseWebApiAdapter
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public CloudMaterialProfileApiClient(string webApiHost) :
            base(new Uri(webApiHost))
        {
        }

        /// <summary>
        /// Страница содержимого папки (Guid.Empty - корень), с пропуском уже прочитанных папок и
        /// файлов
        /// </summary>
        public FolderContentResponseDto GetFolderContent(Guid id, uint folderSkip, uint fileSkip)
        {
            const string commandUri = "/api/mvc/CloudMaterialProfile/GetFolderContent";

            // Guid.ToString() gives the hyphenated 36-character form; the uints go as decimal
            // text. HttpClient.BuildUri escapes each name and value.
            var queryParams = new QueryParamsCollection()
            {
                { "id", id.ToString() },
                { "folderSkip", folderSkip.ToString() },
                { "fileSkip", fileSkip.ToString() },
            };

            return Read<FolderContentResponseDto>(commandUri, queryParams);
        }

        /// <summary>
        /// Часть содержимого файла профиля, начиная с байта bytesSkip
        /// </summary>
        public FileContentResponseDto GetFileContent(Guid id, uint bytesSkip)
        {
            const string commandUri = "/api/mvc/CloudMaterialProfile/GetFileContent";

            var queryParams = new QueryParamsCollection()
            {
                { "id", id.ToString() },
                { "bytesSkip", bytesSkip.ToString() },
            };

            return Read<FileContentResponseDto>(commandUri, queryParams);
        }

        /// <summary>
        /// Shared by both calls. A WebException from HttpClient.Get passes through unchanged; only
        /// a parsed answer whose status is not Success becomes an ApplicationException.
        /// </summary>
        private TData Read<TData>(string commandUri, QueryParamsCollection queryParams)
            where TData : class
        {
            string resultContent = HttpClient.Get(
                new Uri(commandUri, UriKind.Relative), queryParams);

            var commandResult = JsonConvert
                .DeserializeObject<CommandResult<TData>>(resultContent);

            // Вернулись ошибки
            if (commandResult.Status != CommandResultStatus.Success)
            {
                // The server's error texts become one message, e.g. ["A", "B"] gives "A, B".
                throw new ApplicationException(
                    string.Join(", ", commandResult.Errors));
            }

            return commandResult.Data;
        }
    }
}
