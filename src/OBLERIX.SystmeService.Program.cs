/*
 * Entry point that hands one OBLERIX_ErpService instance to the service control manager through
 * ServiceBase.Run.
 */
using System.ServiceProcess;
using OBLERIX.WindowsServiceHandling;
namespace CyvoLin
{
    static class Program
    {
        static void Main()
        {

            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new OBLERIX_ErpService() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
