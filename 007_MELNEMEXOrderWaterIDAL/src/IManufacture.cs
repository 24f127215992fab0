using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 生产厂家
    /// </summary>
    public interface IManufacture : IBaseDAL<ManufactureInfo>
    {
    }
}
