using System.Runtime.Serialization;
using PeldaVia.WebApi.WebApi.Common;

namespace PeldaVia.WebApi.WebApi.CustomerData.DataContracts
{
    /// <summary>
    /// Информация об операционной системе
    /// </summary>
    [DataContract]
    public class CustomerSysInfo
    {
        /// <summary>
        /// Информация об операционной системе
        /// </summary>
        [DataMember]
        public CustomerSysInfoDto SysInfo { get; set; }
    }
}
