/*
 * Drives two two-step account flows on the server. In online registration,
 * StartOnlineRegistrationCustomer submits the applicant's details and ConfirmRegistrationCustomer
 * then submits an account Id with a confirmation code. In password reset, StartChangePassword
 * names an e-mail and ConfirmChangePassword sends that e-mail with its code. Every method posts a
 * JSON body through the inherited HttpClient, reads a CommandResult envelope, and throws
 * ApplicationException with the joined Errors when Status is not Success. The class keeps nothing
 * between the steps, so the caller must pass the Id, e-mail and code into each confirm call.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using PeldaVia.WebApi.Common;
using PeldaVia.WebApi.Common.Http;
using PeldaVia.WebApi.WebApi.Common;
using PeldaVia.WebApi.WebApi.Registration.DataContracts;
using HttpMethod = PeldaVia.WebApi.Common.Http.HttpMethod;

namespace PeldaVia.WebApi.WebApi.Registration
{
    /// <summary>
    /// Adds only the four command methods to BaseWebApiAdapter; every request goes through the
    /// inherited HttpClient.
    /// </summary>
    public sealed class RegistrationApiClient : BaseWebApiAdapter
    {
        /// <summary>
        /// new Uri(webApiHost) throws ArgumentNullException for null and UriFormatException for a
        /// string that is not an absolute URI, so a bad host fails when the client is constructed.
        /// </summary>
        public RegistrationApiClient(string webApiHost) :
            base(new Uri(webApiHost))
        {
        }

        /// <summary>
        /// Метод начала онлайн-регистрации потребителя услуг
        /// </summary>
        public RegistrationResultDto StartOnlineRegistrationCustomer(StartOnlineRegistrationRequest request)
        {
            try
            {
                string commandUri = "/api/mvc/Registration/StartOnlineRegistrationCustomer";

                // The request is serialized as given; its Required and StringLength attributes are
                // not checked before sending, so limits such as 200 characters for Email are not
                // applied on this side.
                string jsonRequest = JsonConvert.SerializeObject(request);

                string resultContent = HttpClient.SendJson(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Post,
                    jsonRequest);

                // Data carries UserInfo for the registered account and is returned without a null
                // check.
                var commandResult = JsonConvert.DeserializeObject<CommandResult<RegistrationResultDto>>(resultContent);

                // Вернулись ошибки
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    // The message joins the server's errors with ", ", e.g. "A, B" for two errors.
                    throw new ApplicationException(string.Join(", ", commandResult.Errors));
                }

                return commandResult.Data;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so callers see every failure unchanged.
                throw;
            }
        }

        /// <summary>
        /// Продолжить онлайн-регистрацию потребителя услуг
        /// </summary>
        public RegistrationResultDto ConfirmRegistrationCustomer(Guid accountId, string confirmCode)
        {
            try
            {
                string commandUri = "/api/mvc/Registration/ConfirmRegistrationCustomer";

                // accountId is a non-nullable Guid, so the request's nullable AccountId is always
                // set and meets its Required attribute, even for Guid.Empty.
                var request = new ConfirmRegistrationRequest()
                {
                    AccountId = accountId,
                    ConfirmCode = confirmCode,
                };

                string jsonRequest = JsonConvert.SerializeObject(request);

                var resultContent = HttpClient.SendJson(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Post,
                    jsonRequest);

                // On success the confirm step returns the same RegistrationResultDto shape as the
                // start step.
                var commandResult = JsonConvert.DeserializeObject<CommandResult<RegistrationResultDto>>(resultContent);

                // Вернулись ошибки
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    throw new ApplicationException(string.Join(", ", commandResult.Errors));
                }

                return commandResult.Data;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Метод начала сброса пароля 
        /// </summary>
        public void StartChangePassword(string email)
        {
            try
            {
                string commandUri = "/api/mvc/Registration/StartChangePassword";

                var request = new StartChangePasswordRequest()
                {
                    Email = email,
                };

                // Only the e-mail goes into the body; no code is involved in this first step.
                string jsonRequest = JsonConvert.SerializeObject(request);

                var resultContent = HttpClient.SendJson(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Post,
                    jsonRequest);

                // With VoidResult as the data type, only Status and Errors decide the outcome.
                var commandResult = JsonConvert.DeserializeObject<CommandResult<VoidResult>>(resultContent);

                // Вернулись ошибки
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    throw new ApplicationException(string.Join(", ", commandResult.Errors));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Метод подтверждения, введённого ранее кода подтверждения
        /// </summary>
        public void ConfirmChangePassword(string email, string confirmCode)
        {
            try
            {
                string commandUri = "/api/mvc/Registration/ConfirmChangePassword";

                // E-mail and code travel together in one body; a rejection by the server surfaces
                // as ApplicationException carrying its errors.
                var request = new ConfirmChangePasswordRequest()
                {
                    Email = email,
                    ConfirmCode = confirmCode,
                };

                string jsonRequest = JsonConvert.SerializeObject(request);

                var resultContent = HttpClient.SendJson(
                    new Uri(commandUri, UriKind.Relative),
                    HttpMethod.Post,
                    jsonRequest);

                var commandResult = JsonConvert.DeserializeObject<CommandResult<VoidResult>>(resultContent);

                // Вернулись ошибки
                if (commandResult.Status != CommandResultStatus.Success)
                {
                    throw new ApplicationException(string.Join(", ", commandResult.Errors));
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, as in the other methods.
                throw;
            }
        }
    }
}
