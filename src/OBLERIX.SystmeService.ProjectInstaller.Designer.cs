namespace CyvoLin
{
    partial class ProjectInstaller
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ErpServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.ErpServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // ErpServiceProcessInstaller
            // 
            this.ErpServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.ErpServiceProcessInstaller.Password = null;
            this.ErpServiceProcessInstaller.Username = null;
            // 
            // ErpServiceInstaller
            // 
            this.ErpServiceInstaller.Description = "示例影楼管理软件主服务";
            this.ErpServiceInstaller.DisplayName = "示例ERP主服务";
            this.ErpServiceInstaller.ServiceName = OBLERIX.WindowsServiceHandling.ServiceManagement.GetServiceName(OBLERIX.WindowsServiceHandling.ServiceType.ErpServiceManageName);
            this.ErpServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.ErpServiceInstaller.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.ErpServiceInstaller_AfterInstall);
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.ErpServiceProcessInstaller,
            this.ErpServiceInstaller});

        }
        #endregion

        private System.ServiceProcess.ServiceProcessInstaller ErpServiceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller ErpServiceInstaller;
    }
}
