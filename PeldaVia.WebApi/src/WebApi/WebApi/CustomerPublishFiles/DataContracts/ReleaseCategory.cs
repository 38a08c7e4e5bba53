/*
 * Release categories; with no explicit values, Alpha is 0 and Stable 2.
 */
namespace PeldaVia.WebApi.WebApi.CustomerPublishFiles.DataContracts
{
    public enum ReleaseCategory
    {
        Alpha,
        Beta,
        Stable
    }
}
