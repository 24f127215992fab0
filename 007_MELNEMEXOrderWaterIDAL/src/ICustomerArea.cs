using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 送货地址/区域
    /// </summary>
    public interface ICustomerArea : IBaseDAL<CustomerAreaInfo>
    {
    }
}
