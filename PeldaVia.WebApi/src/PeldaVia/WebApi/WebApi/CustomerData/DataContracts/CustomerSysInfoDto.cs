using System;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CustomerData.DataContracts
{
    /// <summary>
    /// Система потребителя услуг
    /// </summary>
    [DataContract]
    public class CustomerSysInfoDto
    {
        /// <summary>
        /// Идентификатор системы
        /// </summary>
        [DataMember]
        public Guid SystemId { get; set; }

        /// <summary>
        /// Версия операционной системы
        /// </summary>
        [DataMember]
        public string VersionOS { get; set; }

        /// <summary>
        /// Версия PolygonX
        /// </summary>
        [DataMember]
        public string VersionPX { get; set; }
    }
}
