using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    /// <summary>
    /// Данные для авторизации
    /// </summary>
    [DataContract]
    public class AuthorizeRequest
    {
        /// <summary>
        /// Email или nickname
        /// </summary>
        [DataMember]
        public string Login { get; set; }

        /// <summary>
        /// Пароль учётной записи
        /// </summary>
        [DataMember]
        public string Password { get; set; }
    }
}
