using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PeldaVia.WebApi.Common
{
    /// <summary>
    /// One page of a list read from the service
    /// </summary>
    [DataContract]
    public class PageableReadOnlyCollection<T>
    {
        /// <summary>
        /// Items of the page
        /// </summary>
        [DataMember]
        public IReadOnlyList<T> List { get; set; }
    }
}
