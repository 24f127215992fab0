using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 业务外收入
    /// </summary>
    public interface IBizIncome : IBaseDAL<BizIncomeInfo>
    {
    }
}
