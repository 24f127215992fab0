/*
 * Wraps one log4net logger. The static constructor loads the log4net settings once, before the
 * first Error or Info call, and every message is logged under the LogHelper logger name, not the
 * caller's.
 */
using log4net;

namespace MELNEMEX.OrderWater.Commons
{
    /// <summary>
    /// 程序日志，写到 log4net 的配置（程序配置文件的 log4net 节）
    /// </summary>
    public static class LogHelper
    {
        private static readonly ILog log;

        static LogHelper()
        {
            log4net.Config.XmlConfigurator.Configure();
            log = LogManager.GetLogger(typeof(LogHelper));
        }

        public static void Error(object message)
        {
            log.Error(message);
        }

        public static void Info(object message)
        {
            log.Info(message);
        }
    }
}
