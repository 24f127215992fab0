using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 拿货单明细
    /// </summary>
    public interface ITakeOutDetail : IBaseDAL<TakeOutDetailInfo>
    {
    }
}
