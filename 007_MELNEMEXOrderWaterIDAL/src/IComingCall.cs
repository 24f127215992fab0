using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 来电记录
    /// </summary>
    public interface IComingCall : IBaseDAL<ComingCallInfo>
    {
    }
}
