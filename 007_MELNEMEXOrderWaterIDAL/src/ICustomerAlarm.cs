using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 预警信息管理
    /// </summary>
    public interface ICustomerAlarm : IBaseDAL<CustomerAlarmInfo>
    {
    }
}
