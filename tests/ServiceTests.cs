/*
 * Runs the built service under mono-service and drives it with Unix signals, checking its
 * lifecycle lines in the log. Other tests check that parallel writes keep every log line, and that
 * the installer registers the service name. The lifecycle test and the parallel-writes test delete
 * and reuse a log file named after the service.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using CyvoLin;
using OBLERIX.WindowsServiceHandling;
using Xunit;

public class ServiceTests
{
    static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string LogPath = Path.Combine(Folder, "OBLERIX_ErpService.log");

    static void WaitForLog(string line, int seconds)
    {
        // Polls every 100 ms, so seconds*10 tries; 30 seconds gives up to 300 polls before the
        // final assert reports the log.
        for (int i = 0; i < seconds * 10 && !(File.Exists(LogPath) && File.ReadAllText(LogPath).Contains(line)); i++)
            Thread.Sleep(100);
        Assert.Contains(line, File.ReadAllText(LogPath));
    }

    static void Kill(string signal, Process process)
    {
        // Waiting for kill to exit ensures the signal is sent before polling starts.
        Process.Start("kill", signal + " " + process.Id).WaitForExit();
    }

    [Fact]
    public void ServiceRunsUnderMonoServiceAndLogsItsLifecycle()
    {
        File.Delete(LogPath);
        // A unique lock file per run stops separate runs from sharing mono-service's lock.
        string lockPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lock");
        // With --no-daemon, the started process stays the service itself, so its Id is the one to
        // signal.
        Process service = Process.Start(new ProcessStartInfo("mono-service",
            "--no-daemon -l:" + lockPath + " " + Path.Combine(Folder, "OBLERIX.SystmeService.exe") + " 参数一 two")
            { UseShellExecute = false });
        try
        {
            WaitForLog("服务已启动，启动参数：参数一 two", 30);
            WaitForLog("定时任务正在执行...", 20);
            Kill("-USR1", service);
            WaitForLog("服务已暂停", 10);
            Kill("-USR2", service);
            WaitForLog("服务已继续", 10);
            string log = File.ReadAllText(LogPath);
            // Pause must be logged before continue, matching the USR1-then-USR2 order.
            Assert.True(log.IndexOf("服务已暂停") < log.IndexOf("服务已继续"));
            Kill("-TERM", service);
            WaitForLog("服务已停止", 10);
            Assert.True(service.WaitForExit(10000));
        }
        finally
        {
            // Kills the service if an assertion left it running.
            if (!service.HasExited) service.Kill();
        }
    }

    [Fact]
    public void LogKeepsEveryLineWhenThreadsAppendAtOnce()
    {
        // xunit shadow-copies the assembly, so this log lies beside the copy.
        string logPath = Path.Combine(Path.GetDirectoryName(typeof(MainService).Assembly.Location), "OBLERIX_ErpService.log");
        File.Delete(logPath);
        var mainService = new MainService();
        mainService.InitializeConstructor();
        Enumerable.Range(0, 200).AsParallel().WithDegreeOfParallelism(8).ForAll(i => mainService.WriteLog("line " + i));
        // Each of the 200 lines carries a distinct number, so 200 distinct lines means no append
        // was lost or merged.
        Assert.Equal(200, File.ReadAllLines(logPath).Distinct().Count());
    }

    [Fact]
    public void InstallerRegistersTheServiceUnderItsOwnName()
    {
        // Locates the single type marked with RunInstallerAttribute rather than naming it.
        Type type = typeof(ProjectInstaller).Assembly.GetTypes()
            .Single(t => t.GetCustomAttributes(typeof(RunInstallerAttribute), false).Length > 0);
        Installer installer = (Installer)Activator.CreateInstance(type);
        ServiceInstaller serviceInstaller = installer.Installers.OfType<ServiceInstaller>().Single();
        Assert.Equal(new OBLERIX_ErpService().ServiceName, serviceInstaller.ServiceName);
    }
}
