/*
 * Extends the generic IBaseDAL contract for StorageInfo with two lookups by a shop ID string, the
 * second paged through a PagerInfo.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 调拨入库单
    /// </summary>
    public interface IStorage : IBaseDAL<StorageInfo>
    {
        List<StorageInfo> GetAll(string shop_ID);
        List<StorageInfo> GetAll(string shop_ID, PagerInfo info);
    }
}
