using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.Registration.DataContracts
{
    /// <summary>
    /// Запрос операции сброса пароля
    /// </summary>
    [DataContract]
    public class ConfirmChangePasswordRequest
    {
        /// <summary>
        /// E-mail
        /// </summary>
        [Required]
        [StringLength(200)]
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Код подтверждения, отправлятся на почту
        /// </summary>
        [Required]
        [StringLength(20)]
        [DataMember]
        public string ConfirmCode { get; set; }
    }
}
