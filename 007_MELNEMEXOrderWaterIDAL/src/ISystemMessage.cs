using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 系统消息
    /// </summary>
    public interface ISystemMessage : IBaseDAL<SystemMessageInfo>
    {
    }
}
