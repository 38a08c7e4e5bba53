/*
 * Outcome of a service command; CloudMaterialProfileApiClient.Read throws on anything but Success.
 */
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.Common
{
    /// <summary>
    /// Итог выполнения команды
    /// </summary>
    [DataContract]
    public enum CommandResultStatus
    {
        [EnumMember]
        Success,
        [EnumMember]
        Error
    }
}
