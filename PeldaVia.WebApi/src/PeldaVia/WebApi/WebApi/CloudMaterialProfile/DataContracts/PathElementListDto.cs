using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CloudMaterialProfile.DataContracts
{
    /// <summary>
    /// Страница папок или файлов; Length == Take значит, что за ней может быть ещё
    /// </summary>
    [DataContract]
    public class PathElementListDto
    {
        /// <summary>
        /// Элементы страницы
        /// </summary>
        [DataMember]
        public PathElementDto[] Elements { get; set; }

        /// <summary>
        /// Число элементов на странице
        /// </summary>
        [DataMember]
        public uint Length { get; set; }

        /// <summary>
        /// Наибольший размер страницы
        /// </summary>
        [DataMember]
        public uint Take { get; set; }
    }
}
