/*
 * Stock DAL contract adding per-shop listings, whole or paged, beside the inherited unfiltered
 * GetAll overloads.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 库存
    /// </summary>
    public interface IStock : IBaseDAL<StockInfo>
    {
        List<StockInfo> GetAll(string shop_ID);
        List<StockInfo> GetAll(string shop_ID, PagerInfo info);
    }
}
