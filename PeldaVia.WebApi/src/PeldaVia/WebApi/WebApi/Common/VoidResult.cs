using System.Runtime.Serialization;

namespace PeldaVia.WebApi.WebApi.Common
{
    /// <summary>
    /// Данные команды, которая ничего не возвращает
    /// </summary>
    [DataContract]
    public sealed class VoidResult
    {
    }
}
