using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 商品类别
    /// </summary>
    public interface IProductType : IBaseDAL<ProductTypeInfo>
    {
    }
}
