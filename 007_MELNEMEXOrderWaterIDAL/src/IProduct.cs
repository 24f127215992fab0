/*
 * Product DAL contract adding a lookup by type, returned as a table, and a lookup by type plus
 * name.
 */
using System.Data;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 商品
    /// </summary>
    public interface IProduct : IBaseDAL<ProductInfo>
    {
        DataTable GetAllProductByType(string type);
        ProductInfo GetProductByTypeAndName(string type, string name);
    }
}
