using System;
using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    /// <summary>
    /// Результат операции авторизации пользователя
    /// </summary>
    [DataContract]
    public class CreateAuthTokenResponse
    {
        /// <summary>
        /// Ключ для доступа к API
        /// </summary>
        [DataMember]
        public string AuthToken { get; set; }

        /// <summary>
        /// Срок действия ключа доступа
        /// </summary>
        [DataMember]
        public DateTime? ExpirationDateUtc { get; set; }
    }
}
