/*
 * Hosts the DataCenter WCF service inside a Windows service. OnStart closes any host that is still
 * open and then opens a new one. OnStop closes the host and clears the field, so a later start
 * begins with no host.
 */
using System.ServiceModel;
using System.ServiceProcess;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Service;

namespace MELNEMEX.OrderWater.Hosting
{
    /// <summary>
    /// 承载数据中心（DataCenter）WCF 服务的 Windows 服务；终结点在程序配置文件中
    /// </summary>
    public class WindowsService : ServiceBase
    {
        /// <summary>
        /// Set while the service is running and null after OnStop, so the null checks below know
        /// whether a host is open.
        /// </summary>
        private ServiceHost host;

        public WindowsService()
        {
            this.ServiceName = Constants.SERVICE_NAME;
        }

        protected override void OnStart(string[] args)
        {
            // A host left from an earlier start is closed first, so only one host is ever open.
            if (host != null)
            {
                host.Close();
            }
            // The endpoints come from configuration; Open throws if they cannot be opened, and the
            // log line below is then skipped.
            host = new ServiceHost(typeof(DataCenter));
            host.Open();
            LogHelper.Info("数据中心服务已启动");
        }

        protected override void OnStop()
        {
            if (host != null)
            {
                host.Close();
                // Cleared so that a repeated stop or the next start does not close the same host
                // again.
                host = null;
            }
            LogHelper.Info("数据中心服务已停止");
        }
    }
}
