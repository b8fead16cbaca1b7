/*
 * Install-time logic, found by install tooling through RunInstaller(true), registers the ERP
 * service to run as LocalSystem with automatic start. After install, it enables desktop
 * interaction through WMI and starts the service if it is stopped.
 */
using Microsoft.Win32;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Management;
using OBLERIX.WindowsServiceHandling;
using ServiceType = OBLERIX.WindowsServiceHandling.ServiceType;
namespace CyvoLin
{
    [System.ComponentModel.RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            InitializeComponent();
        }

        private void ErpServiceInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            using (ServiceController controller = new ServiceController(ServiceManagement.GetServiceName(ServiceType.ErpServiceManageName)))
            {
                // Desktop interaction is switched on before Start, so the setting is already in
                // place when the service process launches.
                SetServiceDesktopInteract(controller.ServiceName);

                // Start is called only from the Stopped state, because calling it on a service
                // that is already running or starting would fail.
                if (controller.Status == ServiceControllerStatus.Stopped)
                {
                    controller.Start();
                }
            }
        }

        #region 桌面交互设置
        private void SetServiceDesktopInteract(string serviceName)
        {
            using (ManagementObject Service = new ManagementObject("Win32_Service.Name='" + serviceName + "'"))
            {
                // Obtain in-parameters for the method
                ManagementBaseObject outParam = null;

                using (ManagementBaseObject inParams = Service.GetMethodParameters("Change"))
                {
                    // Win32_Service.Change alters only the parameters that are supplied, so the
                    // other service settings stay as installed.
                    inParams["DesktopInteract"] = true;

                    outParam = Service.InvokeMethod("Change", inParams, null);
                }
                outParam?.Dispose();
            }
        }
        #endregion
    }
}
