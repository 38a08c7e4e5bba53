using System;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts
{
    /// <summary>
    /// Результат прохождения опроса
    /// </summary>
    [DataContract]
    public class PollingResponse
    {
        /// <summary>
        /// Глобальный ID
        /// </summary>
        [DataMember]
        public Guid PollId { get; set; }

        /// <summary>
        /// Свободная форма ответа
        /// </summary>
        [DataMember]
        public string Response_Text { get; set; }

        /// <summary>
        /// Выбор одного ответа
        /// </summary>
        [DataMember]
        public string Response_Single { get; set; }

        /// <summary>
        /// Несколько вариантов ответа
        /// </summary>
        [DataMember]
        public bool[] Response_Several { get; set; }
    }
}
