/*
 * Extends the IBaseDAL contract for TicketHistoryInfo with one extra lookup that takes a customer
 * number string.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 水票记录
    /// </summary>
    public interface ITicketHistory : IBaseDAL<TicketHistoryInfo>
    {
        List<TicketHistoryInfo> GetByCustomerNumber(string number);
    }
}
