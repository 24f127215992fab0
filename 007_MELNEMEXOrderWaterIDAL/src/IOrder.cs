/*
 * Order DAL contract adding order-number generation from a shop code and ID, delivery listings
 * either paged or whole, per-customer-per-shop quantity and money totals, and a table of undealt
 * orders within a date range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.IDAL
{
    /// <summary>
    /// 订单
    /// </summary>
    public interface IOrder : IBaseDAL<OrderInfo>
    {
        string GenerateOrderNumber(string shopCode, string shopID);
        List<DelivingInfo> FindDeliving(string condition, PagerInfo info);
        DataTable FindDeliving(string condition);
        int GetOrderQuantiy(string CustomerNumber, string shop_ID);
        decimal GetOrderMoney(string CustomerNumber, string shop_ID);
        DataTable GetMonthlyUnDealOrder(DateTime dtStart, DateTime dtEnd, string customerNumber);
    }
}
