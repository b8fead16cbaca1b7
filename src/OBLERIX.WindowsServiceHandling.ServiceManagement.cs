/*
 * Maps each ServiceType to its fixed service-name string, so every caller gets the same name.
 */
using System;
namespace OBLERIX.WindowsServiceHandling
{
    public static class ServiceManagement
    {
        /// <summary>
        /// 安装程序、服务和日志都从这里取服务名称。
        /// </summary>
        public static string GetServiceName(ServiceType serviceType)
        {
            switch (serviceType)
            {
                case ServiceType.ErpServiceManageName:
                    return "OBLERIX_ErpService";
                default:
                    // Any value without a case, such as a cast integer, throws here.
                    throw new ArgumentOutOfRangeException(nameof(serviceType));
            }
        }
    }
}
