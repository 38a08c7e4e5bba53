/*
 * Signs a user in and out and reads the current user's profile. Unlike the other clients, each
 * method deserializes the reply straight into its response type with no CommandResult envelope, so
 * no Status or Errors check happens here. A JSON body that lacks the expected properties just
 * leaves them at their defaults. CreateAuthToken returns a token and its expiry without storing
 * them, and this class keeps neither.
 */
using System;
using Newtonsoft.Json;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.Common.Http;
using PeldaVia.WebApi.WebApi.UserAccounts.DataContracts;
using HttpMethod = PeldaVia.WebApi.Common.Http.HttpMethod;

namespace PeldaVia.WebApi.WebApi.UserAccounts
{
    /// <summary>
    /// Holds no fields; all four methods share only the inherited HttpClient.
    /// </summary>
    public sealed class UserAccountsApiClient : BaseWebApiAdapter
    {
        /// <summary>
        /// new Uri(webApiHost) rejects null and non-absolute host strings by throwing at
        /// construction.
        /// </summary>
        public UserAccountsApiClient(string webApiHost) :
            base(new Uri(webApiHost))
        {
        }

        /// <summary>
        /// Получить информацию о текущем пользователе
        /// </summary>
        public UserInfoResponse GetUserInfo()
        {
            try
            {
                string commandUri = "/api/mvc/UserAccounts/GetUserInfo";

                // A GET with no parameters or body; the reply is expected to be a bare
                // UserInfoResponse JSON object.
                string resultContent = HttpClient.Send(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Get);

                return JsonConvert.DeserializeObject<UserInfoResponse>(resultContent);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Создать авторизацию
        /// </summary>
        public CreateAuthTokenResponse CreateAuthToken(string login, string pass)
        {
            try
            {
                string commandUri = "/api/mvc/UserAccounts/CreateAuthToken";

                // Login may be an e-mail or a nickname; the password travels in the JSON body of a
                // POST, not in the query string.
                var request = new AuthorizeRequest
                {
                    Login = login,
                    Password = pass,
                };

                string jsonRequest = JsonConvert.SerializeObject(request);

                string resultContent = HttpClient.SendJson(
                    new Uri(commandUri, UriKind.Relative), 
                    HttpMethod.Post, 
                    jsonRequest);

                // ExpirationDateUtc is nullable, so a reply without an expiry gives null rather
                // than DateTime.MinValue.
                return JsonConvert.DeserializeObject<CreateAuthTokenResponse>(resultContent);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Авторизовать и начать работу
        /// </summary>
        public UserInfoResponse Authorize(string login, string pass)
        {
            try
            {

                string commandUri = "/api/mvc/UserAccounts/Authorize";

                // Same AuthorizeRequest as CreateAuthToken, but the reply is read as user info
                // rather than a token.
                var request = new AuthorizeRequest
                {
                    Login = login,
                    Password = pass,
                };

                string jsonRequest = JsonConvert.SerializeObject(request);

                string resultContent = HttpClient.SendJson(new Uri(commandUri, UriKind.Relative), HttpMethod.Post, jsonRequest);

                return JsonConvert.DeserializeObject<UserInfoResponse>(resultContent);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Закрыть и сбросить авторизацию
        /// </summary>
        public DeauthorizeResponse Deauthorize()
        {
            try
            {
                string commandUri = "/api/mvc/UserAccounts/Deauthorize";

                string resultContent = HttpClient.Send(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Get);
                    
                // A Deauthorized value of false is returned to the caller, not thrown.
                return JsonConvert.DeserializeObject<DeauthorizeResponse>(resultContent);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace.
                throw;
            }
        }
    }
}
