using System;
using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts
{
    /// <summary>
    /// Данные для отбора файлов в списке
    /// </summary>
    [DataContract]
    public class ListPublishFilesRequest: FilterCommandBase
    {
        /// <summary>
        /// Фильтр: идентификатор файла
        /// </summary>
        [DataMember]
        public Guid? Filter_Id { get; set; }

        /// <summary>
        /// Фильтр: категория файла
        /// </summary>
        [DataMember]
        public string Filter_CategoryFile { get; set; }

        /// <summary>
        /// Фильтр: категория версии ПО
        /// </summary>
        [DataMember]
        public string Filter_CategoryRelease { get; set; }
    }
}
