using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.UserAccounts.DataContracts;

namespace PeldaVia.WebApi.WebApi.Registration.DataContracts
{
    /// <summary>
    /// Результат онлайн-регистрации
    /// </summary>
    [DataContract]
    public class RegistrationResultDto
    {
        /// <summary>
        /// Информация о зарегистрированной учётной записи
        /// </summary>
        [DataMember]
        public UserInfoContract UserInfo { get; set; }
    }
}
