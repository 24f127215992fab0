using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 调拨入库单明细
    /// </summary>
    public interface IStorageDetail : IBaseDAL<StorageDetailInfo>
    {
    }
}
