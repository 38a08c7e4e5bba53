/*
 * Client kinds, marked so data contract serialization exchanges each member by its name.
 */
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    [DataContract]
    public enum ClientType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Operator,
        [EnumMember]
        OperatorAnalytic,
        [EnumMember]
        OperatorAccountant,
        [EnumMember]
        OperatorPublisher,
        [EnumMember]
        Customer,
        [EnumMember]
        AmoCRM
    }
}
