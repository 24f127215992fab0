/*
 * Quantity-discount DAL contract returning a double discount for a quantity of one product.
 */
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 数量折扣
    /// </summary>
    public interface IQuantityDiscount : IBaseDAL<QuantityDiscountInfo>
    {
        double GetDiscount(int quantity, string productID);
    }
}
