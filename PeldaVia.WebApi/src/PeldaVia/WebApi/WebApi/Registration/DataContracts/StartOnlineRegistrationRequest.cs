using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;
using PeldaVia.WebApi.WebApi.UserAccounts.DataContracts;

namespace PeldaVia.WebApi.WebApi.Registration.DataContracts
{
    /// <summary>
    /// Запрос начала онлайн-регистрации
    /// </summary>
    [DataContract]
    public class StartOnlineRegistrationRequest
    {
        /// <summary>
        /// Полное имя
        /// </summary>
        [Required]
        [StringLength(500)]
        [DataMember]
        public string FullName { get; set; }

        /// <summary>
        /// E-mail
        /// </summary>
        [Required]
        [StringLength(200)]
        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// Телефона
        /// </summary>
        [Required]
        [StringLength(20)]
        [DataMember]
        public string Phone { get; set; }

        /// <summary>
        /// Организационно-правовая форма юридического лица
        /// </summary>
        [StringLength(200)]
        [DataMember]
        public string LegalForm { get; set; }

        /// <summary>
        /// Наименование юридического лица
        /// </summary>
        [StringLength(200)]
        [DataMember]
        public string LegalName { get; set; }

        /// <summary>
        /// Наименование функции, патента, должности
        /// </summary>
        [StringLength(200)]
        [DataMember]
        public string LegalOccupation { get; set; }

        /// <summary>
        /// Локаль, код страны
        /// </summary>
        [StringLength(20)]
        [DataMember]
        public string Locale { get; set; }

        /// <summary>
        /// Парк машин
        /// </summary>
        [Required]
        [DataMember]
        public PolygonXConfigDto Config { get; set; }
    }
}
