/*
 * Registers the host as an automatically started Windows service running under LocalSystem, picked
 * up by the installer tools through its RunInstaller attribute. The constructor builds both
 * installers and hooks two handlers that start the service after install and stop it before
 * uninstall, each logging failures to the Application event log.
 */
using System;
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using System.Diagnostics;
namespace MELNEMEX.OrderWater.Hosting
{
    [RunInstaller(true)]
    public class ProjectInstaller
        : Installer
    {
        private ServiceProcessInstaller process;
        private ServiceInstaller service;
        public ProjectInstaller()
        {
            process = new ServiceProcessInstaller();
            //登录身份由服务管理器使用。只有当服务管理器决定要使用哪个登录身份时，才可以在安装过程中将此字段设置为 ServiceAccount.User。
            process.Account = ServiceAccount.LocalSystem;
            //描述一个服务进程安装后相应于服务控制管理器中的该服务，可以修改这个实例来定制系统已安装的服务的特定行为。
            service = new ServiceInstaller();
            //设置系统用来标识此服务的名称。
            service.ServiceName = Constants.SERVICE_NAME;
            //设置提供给用户使用的这个服务的显示名。 如果处理成功，显示名称将由系统服务控制管理器来维护。
            service.DisplayName = Constants.SERVICE_NAME;
            service.Description = Constants.SERVICE_DESCRIPTION;
            //设置获取已安装服务的开始模式。指示服务已安装，在系统重新启动后，将被系统服务控制管理器自动启动。
            service.StartType = ServiceStartMode.Automatic;

            // Starting is done after install because the service must already be registered with
            // the service manager before it can be started.
            service.AfterInstall += new InstallEventHandler(service_AfterInstall);
            service.BeforeUninstall += new InstallEventHandler(service_BeforeUninstall);
            // The process installer supplies the logon account and the service installer the name
            // and start mode; both are needed to register the service.
            Installers.Add(process);
            Installers.Add(service);
        }

        void service_BeforeUninstall(object sender, InstallEventArgs e)
        {
            ServiceController control = new ServiceController(Constants.SERVICE_NAME);
            //如果该服务正在运行那么就先停止该服务
            if (control.Status == ServiceControllerStatus.Running)
            {
                try
                {
                    // Stop only sends the request and returns without waiting for the service to
                    // reach the stopped state.
                    control.Stop();
                }
                catch (Exception exp)
                {
                    // The exception is logged rather than rethrown, so a failed stop does not
                    // abort the uninstall.
                    EventLog log = new EventLog();
                    log.Log = "Application";
                    log.Source = Constants.SERVICE_NAME;
                    log.WriteEntry(exp.Message + "\n" + exp.StackTrace, EventLogEntryType.Error);
                }
            }
        }

        void service_AfterInstall(object sender, InstallEventArgs e)
        {   //启动该服务，使其开始运行
            ServiceController control = new ServiceController(Constants.SERVICE_NAME);
            //如果该服务没有启动那么就先启动该服务
            if (control.Status != ServiceControllerStatus.Running)
            {
                try
                {
                    // Failures here are also logged instead of rethrown, so a failed start leaves
                    // the service installed but not running.
                    control.Start();
                }
                catch (Exception exp)
                {
                    EventLog log = new EventLog();
                    log.Log = "Application";
                    log.Source = Constants.SERVICE_NAME;
                    log.WriteEntry(exp.Message + "\n" + exp.StackTrace, EventLogEntryType.Error);
                }
            }
        }
    }
}
