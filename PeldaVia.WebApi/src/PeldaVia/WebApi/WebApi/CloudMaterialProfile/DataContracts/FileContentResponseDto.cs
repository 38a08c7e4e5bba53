using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CloudMaterialProfile.DataContracts
{
    /// <summary>
    /// Часть содержимого файла профиля; Length == Take значит, что за ней может быть ещё
    /// </summary>
    [DataContract]
    public class FileContentResponseDto
    {
        /// <summary>
        /// Байты части
        /// </summary>
        [DataMember]
        public byte[] Data { get; set; }

        /// <summary>
        /// Число байт в части
        /// </summary>
        [DataMember]
        public uint Length { get; set; }

        /// <summary>
        /// Наибольший размер части
        /// </summary>
        [DataMember]
        public uint Take { get; set; }
    }
}
