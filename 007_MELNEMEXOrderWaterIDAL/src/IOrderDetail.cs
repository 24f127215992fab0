using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 订单明细
    /// </summary>
    public interface IOrderDetail : IBaseDAL<OrderDetailInfo>
    {
    }
}
