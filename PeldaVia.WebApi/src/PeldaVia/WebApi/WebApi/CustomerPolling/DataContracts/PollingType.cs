using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.CustomerPolling.DataContracts
{
    /// <summary>
    /// Тип формы ответа: свободный текст, один вариант или несколько (поля PollingResponse)
    /// </summary>
    [DataContract]
    public enum PollingType
    {
        [EnumMember]
        Text,
        [EnumMember]
        Single,
        [EnumMember]
        Several
    }
}
