using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.Common
{
    /// <summary>
    /// Команда, которая содержит сквозные с точки зрения доступа параметры фильтрации и сортировки
    /// </summary>
    [DataContract]
    public abstract class FilterCommandBase
    {
        /// <summary>
        /// Сортировка полученного списка
        /// </summary>
        [DataMember]
        public DatabaseEntitySortOrder? SortOrder { get; set; }

        /// <summary>
        /// Номер страницы справочника, если использовать постраничный просмотр (от 0)
        /// </summary>
        [DataMember]
        [Range(0, 1000)]
        public int? Page { get; set; }

        /// <summary>
        /// Количество элементов на одной странице, если использовать постраничный просмотр
        /// </summary>
        [DataMember]
        [Range(1, 1000)]
        public int? PageCount { get; set; }
    }
}
