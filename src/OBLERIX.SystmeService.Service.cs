/*
 * A Windows service shell that forwards each control request (start, stop, pause, continue and
 * shutdown) to one MainService instance. OnStart also starts a timer that logs a line every ten
 * seconds.
 */
using System.ServiceProcess;
using System.Timers;
using OBLERIX.WindowsServiceHandling;
namespace CyvoLin
{
    public partial class OBLERIX_ErpService : ServiceBase
    {
        public OBLERIX_ErpService()
        {
            InitializeComponent();
            mainService.InitializeConstructor();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so mainService already exists when
        /// the constructor calls InitializeConstructor.
        /// </summary>
        MainService mainService = new MainService();

        protected void SetTimerRunWork()
        {
            System.Timers.Timer newTimer = new System.Timers.Timer();
            // The interval is in milliseconds, so 10000 gives one Elapsed event every 10 seconds,
            // repeated because AutoReset is true.
            newTimer.Interval = 10000;
            newTimer.Elapsed += new ElapsedEventHandler(RunWork);
            newTimer.AutoReset = true;
            newTimer.Enabled = true;
        }

        public void RunWork(object source, ElapsedEventArgs e)
        {
            ServiceWriteLog("定时任务正在执行...");
        }
        protected void ServiceWriteLog(string txt)
        {
            mainService.WriteLog(txt);
        }

        protected override void OnStart(string[] args)
        {
            mainService.OnStart(args);
            // The timer is started after mainService.OnStart returns, so that startup has finished
            // before the first tick.
            SetTimerRunWork();
        }

        protected override void OnStop()
        {
            mainService.OnStop();
        }

        protected override void OnPause()
        {
            mainService.OnPause();
        }

        protected override void OnContinue()
        {
            mainService.OnContinue();
        }

        protected override void OnShutdown()
        {
            mainService.OnShutdown();
        }
    }
}
