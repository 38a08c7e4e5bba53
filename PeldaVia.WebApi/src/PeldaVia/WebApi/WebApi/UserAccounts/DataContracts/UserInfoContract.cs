using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    /// <summary>
    /// Типизированная информация об учётной записи текущего пользователя
    /// </summary>
    [DataContract]
    public sealed class UserInfoContract
    {
        /// <summary>
        /// Внутренний идентификатор учётной записи
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Полное имя
        /// </summary>
        [DataMember]
        public string FullName { get; set; }

        /// <summary>
        /// Зарегистрирован
        /// </summary>
        [DataMember]
        public bool IsRegistered { get; set; }

        /// <summary>
        /// Роли для потребителя услуг
        /// </summary>
        [DataMember]
        public CustomerRole[] CustomerRoles { get; set; }

        /// <summary>
        /// Роль по умолчанию для потребителя услуг
        /// </summary>
        [DataMember]
        public CustomerRole CustomerDefault { get; set; }

        /// <summary>
        /// Список типов устройств для отображения
        /// </summary>
        [DataMember]
        public ClientType[] ClientTypes { get; set; }

        /// <summary>
        /// Уровень настроек регистрации
        /// </summary>
        [DataMember]
        public ConfigLevel ConfigLevel { get; set; }

        /// <summary>
        /// Ключ-значение для хранения служебной информации
        /// </summary>
        [DataMember]
        public Dictionary<string, object> Tags { get; set; }

        /// <summary>
        /// Аватар
        /// </summary>
        [DataMember]
        public Guid AvatarId { get; set; }

        /// <summary>
        /// Short name
        /// </summary>
        [DataMember]
        public string NickName { get; set; }
    }
}
