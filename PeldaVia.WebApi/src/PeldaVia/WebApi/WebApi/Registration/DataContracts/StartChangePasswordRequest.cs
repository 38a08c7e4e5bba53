using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.Registration.DataContracts
{
    /// <summary>
    /// Запрос операции сброса пароля
    /// </summary>
    [DataContract]
    public class StartChangePasswordRequest
    {
        /// <summary>
        /// E-mail
        /// </summary>
        [Required]
        [StringLength(200)]
        [DataMember]
        public string Email { get; set; }
    }
}
