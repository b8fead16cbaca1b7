/*
 * Enumerates the services that GetServiceName can name; currently one.
 */
namespace OBLERIX.WindowsServiceHandling
{
    public enum ServiceType
    {
        ErpServiceManageName
    }
}
