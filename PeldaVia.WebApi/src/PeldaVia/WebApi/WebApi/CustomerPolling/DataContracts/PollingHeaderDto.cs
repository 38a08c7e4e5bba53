using System;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts
{
    /// <summary>
    /// Опрос пользователей
    /// </summary>
    [DataContract]
    public class PollingHeaderDto
    {
        /// <summary>
        /// Глобальный ID
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Дата и время создания
        /// </summary>
        [DataMember]
        public DateTime SDateUtc { get; set; }

        /// <summary>
        /// Дата и время окончания
        /// </summary>
        [DataMember]
        public DateTime EDateUtc { get; set; }

        /// <summary>
        /// Тип формы ответа
        /// </summary>
        [DataMember]
        public PollingType Type { get; set; }

        /// <summary>
        /// Текст вопроса
        /// </summary>
        [DataMember]
        public string Text { get; set; }
    }
}
