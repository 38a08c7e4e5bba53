/*
 * Configuration levels, exchanged by member name under data contract serialization.
 */
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    [DataContract]
    public enum ConfigLevel
    {
        [EnumMember]
        None,
        [EnumMember]
        Basic,
        [EnumMember]
        Extended
    }
}
