using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CloudMaterialProfile.DataContracts
{
    /// <summary>
    /// Содержимое папки профилей
    /// </summary>
    [DataContract]
    public class FolderContentResponseDto
    {
        /// <summary>
        /// Вложенные папки
        /// </summary>
        [DataMember]
        public PathElementListDto Folders { get; set; }

        /// <summary>
        /// Файлы профилей
        /// </summary>
        [DataMember]
        public PathElementListDto Files { get; set; }
    }
}
