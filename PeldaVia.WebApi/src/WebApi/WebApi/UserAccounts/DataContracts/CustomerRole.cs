/*
 * Bit-flag customer roles, serialized by member name.
 */
using System;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    [DataContract]
    [Flags]
    public enum CustomerRole
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Customer = 0x00000001
    }
}
