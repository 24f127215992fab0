/*
 * Customer-trade DAL contract whose extra methods each take a customer and one quantity, either an
 * int count or a decimal amount, and return a bool.
 */
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 客户线上统计
    /// </summary>
    public interface ICustomerTrade : IBaseDAL<CustomerTradeInfo>
    {
        bool AddDebtGood(CustomerInfo info, int tong);
        bool AddDebtTickets(CustomerInfo info, int tickets);
        bool AddTickets(CustomerInfo info, int tickets);
        bool ReturnTickets(CustomerInfo info, int tickets);
        bool UsePayMoney(CustomerInfo info, decimal money);
    }
}
