/*
 * Runs the process as a Windows service by handing one WindowsService instance to the service
 * control manager.
 */
using System.ServiceProcess;
using MELNEMEX.OrderWater.Service;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Hosting
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        /// <param name="args">启动参数</param>
        static void Main(string[] args)
        {
            // Blocks until the service stops, so it only works when the service manager launches
            // the process.
            ServiceBase.Run(new ServiceBase[] { 
                            new WindowsService()});
        }
    }
}
