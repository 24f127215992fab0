using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 送货人员基本档案
    /// </summary>
    public interface IDeliverMan : IBaseDAL<DeliverManInfo>
    {
    }
}
