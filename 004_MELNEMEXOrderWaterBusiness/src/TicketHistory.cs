/*
 * Keeps the ticket history of customers and ties each new entry to the customer's ticket balance:
 * Insert adds the entry's Quantity through CustomerTrade.AddTickets before saving the entry.
 * Lookups by customer number go to the ITicketHistory data layer. GetList and InsertOrUpdate
 * exchange a shop's changed entries.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives

    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.OrderWater.IDAL;

    #endregion

    /// <summary>
    /// 业务逻辑类TicketHistory 的摘要说明。
    /// </summary>
    public class TicketHistory : BaseBLL<TicketHistoryInfo>
    {
        #region Constructor

        public TicketHistory()
        {
        }

        #endregion Constructor

        /// <summary>
        /// 根据用户编号获取记录表
        /// </summary>
        /// <param name="number">用户编号</param>
        /// <returns>返回指定用户编号的记录表</returns>
        public List<TicketHistoryInfo> GetByCustomerNumber(string number)
        {
            // Requires baseDal to implement ITicketHistory, otherwise the cast gives null and the
            // call throws.
            ITicketHistory idal = this.baseDal as ITicketHistory;
            return idal.GetByCustomerNumber(number);
        }

        /// <summary>
        /// 重写insert方法
        /// </summary>
        /// <param name="obj">实体对象</param>
        /// <returns>返回执行结果</returns>
        public override bool Insert(TicketHistoryInfo obj)
        {
            //记录水票时，需要把水票数量加到客户资产上面
            CustomerInfo customer = BLLFactory<Customer>.Instance.FindByID(obj.Customer_ID);
            // An unknown Customer_ID skips the ticket addition, yet the entry is still inserted,
            // so the balance and the history can then disagree.
            if(customer != null)
            {
                BLLFactory<CustomerTrade>.Instance.AddTickets(customer, obj.Quantity);
            }

            // The return value reflects only the history insert.
            return base.Insert(obj);
        }

        public List<TicketHistoryInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Ticket records of one shop changed since LastUpdated; the date format does not
            // follow the current culture.
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<TicketHistoryInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    TicketHistoryInfo info = baseDal.FindByID(item.ID);

                    // Synchronized entries go to baseDal.Insert directly, so this class's Insert
                    // override, and with it the ticket addition, does not run for them; updates
                    // need a strictly later LastUpdated.
                    if(info != null)
                    {
                        //修改
                        if (info.LastUpdated < item.LastUpdated)
                        {
                            baseDal.Update(item, item.ID);
                        }
                    }
                    else
                    {
                        baseDal.Insert(item);
                    }

                }
            }
            
        }     
    }
}
