using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.Registration.DataContracts
{
    /// <summary>
    /// Запрос подтверждения кода доступа
    /// </summary>
    [DataContract]
    public class ConfirmRegistrationRequest
    {
        /// <summary>
        /// Id заявки
        /// </summary>
        [Required]
        [DataMember]
        public Guid? AccountId { get; set; }

        /// <summary>
        /// Код подтверждения, отправлятся на почту
        /// </summary>
        [Required]
        [StringLength(20)]
        [DataMember]
        public string ConfirmCode { get; set; }
    }
}
