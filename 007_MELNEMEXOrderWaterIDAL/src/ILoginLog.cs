using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 登陆日志
    /// </summary>
    public interface ILoginLog : IBaseDAL<LoginLogInfo>
    {
    }
}
