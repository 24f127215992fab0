using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 其他收入
    /// </summary>
    public interface IOtherIncome : IBaseDAL<OtherIncomeInfo>
    {
    }
}
