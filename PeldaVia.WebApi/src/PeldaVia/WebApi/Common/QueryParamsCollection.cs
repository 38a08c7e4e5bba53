using System.Collections.Generic;

namespace PeldaVia.WebApi.Common
{
    /// <summary>
    /// Query string parameters by name; a null value is sent as an empty one.
    /// </summary>
    public class QueryParamsCollection : Dictionary<string, string>
    {
    }
}
