/*
 * Customer-type DAL contract adding a discount lookup by type, returned as a double.
 */
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 客户类型
    /// </summary>
    public interface ICustomerType : IBaseDAL<CustomerTypeInfo>
    {
        double GetDiscount(string customerType);
    }
}
