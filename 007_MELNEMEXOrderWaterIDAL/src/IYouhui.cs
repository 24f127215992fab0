/*
 * Extends the IBaseDAL contract for YouhuiInfo with one extra query that returns a list of those
 * records.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 优惠政策
    /// </summary>
    public interface IYouhui : IBaseDAL<YouhuiInfo>
    {
        List<YouhuiInfo> GetValidedYouhui();
    }
}
