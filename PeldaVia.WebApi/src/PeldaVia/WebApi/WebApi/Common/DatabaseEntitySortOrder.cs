using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.Common
{
    /// <summary>
    /// Порядок сортировки списка (по дате создания записи)
    /// </summary>
    [DataContract]
    public enum DatabaseEntitySortOrder
    {
        [EnumMember]
        Ascending,
        [EnumMember]
        Descending
    }
}
