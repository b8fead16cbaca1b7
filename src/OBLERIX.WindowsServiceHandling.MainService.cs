/*
 * Writes timestamped service lifecycle messages to a log file beside the assembly, named after the
 * service. InitializeConstructor sets the path, so it must run before WriteLog. Each On handler
 * then appends one line through the shared lock.
 */
using System;
using System.IO;
namespace OBLERIX.WindowsServiceHandling
{
    /// <summary>
    /// 主服务的逻辑，记录服务日志：服务可执行文件所在目录下的 "服务名称.log"。
    /// </summary>
    public class MainService
    {
        private readonly object logLock = new object();
        private string logPath;

        public void InitializeConstructor()
        {
            string folder = Path.GetDirectoryName(typeof(MainService).Assembly.Location);
            // For an assembly in /srv/app, this gives /srv/app/OBLERIX_ErpService.log.
            logPath = Path.Combine(folder, ServiceManagement.GetServiceName(ServiceType.ErpServiceManageName) + ".log");
        }

        /// <summary>
        /// 定时器线程也会写日志，所以追加时加锁。
        /// </summary>
        public void WriteLog(string txt)
        {
            // The lock belongs to this instance, so it orders only writes made through the same
            // MainService.
            lock (logLock)
            {
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + txt + Environment.NewLine);
            }
        }

        public void OnStart(string[] args)
        {
            // Arguments are joined with single spaces; an empty array leaves the message ending at
            // the colon.
            WriteLog("服务已启动，启动参数：" + string.Join(" ", args));
        }

        public void OnStop()
        {
            WriteLog("服务已停止");
        }

        public void OnPause()
        {
            WriteLog("服务已暂停");
        }

        public void OnContinue()
        {
            WriteLog("服务已继续");
        }

        public void OnShutdown()
        {
            WriteLog("系统关闭，服务已停止");
        }
    }
}
