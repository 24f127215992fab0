using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 拿货单
    /// </summary>
    public interface ITakeOut : IBaseDAL<TakeOutInfo>
    {
    }
}
