using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.UserAccounts.DataContracts;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    /// <summary>
    /// Информация о текущем пользователе
    /// </summary>
    [DataContract]
    public sealed class UserInfoResponse
    {
        /// <summary>
        /// Учётная записи пользователя
        /// </summary>
        [DataMember]
        public UserInfoContract UserInfo { get; set; }
    }
}
