using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.Common
{
    /// <summary>
    /// Результат CRUD-команды без конкретного типо-данных
    /// </summary>
    [DataContract]
    public sealed class DoneResult
    {
        /// <summary>
        /// Действие выполнено
        /// </summary>
        [DataMember]
        public bool Done { get; set; }
    }
}
