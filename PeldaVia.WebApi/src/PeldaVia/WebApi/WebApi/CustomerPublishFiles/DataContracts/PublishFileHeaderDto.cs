using System;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts
{
    /// <summary>
    /// Информация о файле в списке
    /// </summary>
    [DataContract]
    public class PublishFileHeaderDto
    {
        /// <summary>
        /// Глобальный ID
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Дата и время создания записи UTC
        /// </summary>
        [DataMember]
        public DateTime CDateUtc { get; set; }

        /// <summary>
        /// Дата и время обновления записи UTC
        /// </summary>
        [DataMember]
        public DateTime UDateUtc { get; set; }

        /// <summary>
        /// Имя файла
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Размер файла в байтах
        /// </summary>
        [DataMember]
        public int Size { get; set; }

        /// <summary>
        /// Версия загружаемого ПО
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Категория файла
        /// </summary>
        [DataMember]
        public string CategoryFile { get; set; }

        /// <summary>
        /// Категория версии ПО
        /// </summary>
        [DataMember]
        public ReleaseCategory CategoryRelease { get; set; }

        /// <summary>
        /// Текст в списке рассылок
        /// </summary>
        public override string ToString()
        {
            // Version holds the whole number packed in decimal; int.Parse throws on null, empty or
            // non-digit text, so a bad Version makes ToString throw.
            int temp = int.Parse(Version);
            // Every 10000 is one major step: 12345 gives major 1.
            int major = temp / (10 * 1000);
            // The thousands digit is the minor: 12345 minus 10000 leaves 2345, so minor is 2.
            int minor = (temp - major * 10 * 1000) / 1000;
            // The last three digits are the build: 12345 becomes 1.2.345. A minor above 9 or a
            // build above 999 cannot be written this way.
            int build = temp - major * 10 * 1000 - minor * 1000;

            switch (CategoryRelease)
            {
                case ReleaseCategory.Stable:
                    return $"{major}.{minor}.{build}";
                case ReleaseCategory.Alpha:
                    return $"{major}.{minor}.{build} (alpha)";
                case ReleaseCategory.Beta:
                    return $"{major}.{minor}.{build} (beta)";
                // Any other release category falls back to the type name instead of a version
                // text.
                default:
                    return base.ToString();
            }

        }
    }
}
