/*
 * Holds the service name and description shared by the installer code.
 */
namespace MELNEMEX.OrderWater.Hosting
{
    public class Constants
    {
        public const string SERVICE_NAME = "清源送水管理系统Windows服务";
        public const string SERVICE_DESCRIPTION = "处理WCF的客户端链接，进行数据操作";
    }
}
