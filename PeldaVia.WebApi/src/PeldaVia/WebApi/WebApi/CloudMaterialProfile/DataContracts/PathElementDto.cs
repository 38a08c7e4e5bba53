using System;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CloudMaterialProfile.DataContracts
{
    /// <summary>
    /// Папка или файл профиля материала
    /// </summary>
    [DataContract]
    public class PathElementDto
    {
        /// <summary>
        /// Глобальный ID
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Имя
        /// </summary>
        [DataMember]
        public string Name { get; set; }
    }
}
