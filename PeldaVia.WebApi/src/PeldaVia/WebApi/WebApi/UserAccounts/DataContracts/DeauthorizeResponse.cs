using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.UserAccounts.DataContracts
{
    /// <summary>
    /// Результат операции деактивации текущей сессии
    /// </summary>
    [DataContract]
    public class DeauthorizeResponse
    {
        /// <summary>
        /// Результат операции деактивации текущей сессии
        /// </summary>
        [DataMember]
        public bool Deauthorized { get; set; }
    }
}
