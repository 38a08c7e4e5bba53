using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.Common
{
    /// <summary>
    /// Результат вызова команды
    /// </summary>
    [DataContract]
    public class CommandResult<TData>
        where TData: class
    {
        /// <summary>
        /// Результат проверки
        /// </summary>
        [DataMember]
        public CommandResultStatus Status { get; protected set; }
        
        /// <summary>
        /// Список ошибок
        /// </summary>
        [DataMember]
        public ICollection<string> Errors { get; protected set; }

        /// <summary>
        /// Данные, возвращённые командой
        /// </summary>
        [DataMember]
        public TData Data { get; protected set; }

        /// <summary>
        /// Информация о длительности выполнения операции с точностью до 1 мсек
        /// </summary>
        [DataMember]
        public TimeSpan Elapsed { get; set; }
    }
}
