using System;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts
{
    /// <summary>
    /// Опрос пользователей
    /// </summary>
    [DataContract]
    public class PollingDto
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
        /// Код идентификатор языка
        /// </summary>
        [DataMember]
        public string Language { get; set; }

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

        /// <summary>
        /// Варианты выбора ответа, если необходимо
        /// </summary>
        [DataMember]
        public string[] Variants { get; set; }
    }
}
