/*
 * Business object for a customer's running trade balances, covering owed goods, owed money,
 * tickets, deposit and payments. Records are looked up by Customer_ID, or by Customer_Number
 * together with Shop_ID. Most methods cast the shared baseDal to ICustomerTrade to reach
 * balance-adjusting calls that the generic DAL interface lacks. UpdateOrInsert applies one local
 * change and stamps the current time. GetList and InsertOrUpdate handle the shop sync, where the
 * incoming LastUpdated decides which copy is kept.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.OrderWater.DALDatabase;

namespace MELNEMEX.OrderWater.Business
{
    public class CustomerTrade : BaseBLL<CustomerTradeInfo>
    {
        public CustomerTrade()
		{

        }

        /// <summary>
        /// 根据用户编号查询其交易信息
        /// </summary>
        /// <param name="customer_ID"></param>
        /// <returns></returns>
        public CustomerTradeInfo GetCustomerTrade(string customer_ID)
        {
            // The reflected DAL has to implement ICustomerTrade for this cast; FindSingle itself
            // is the generic condition lookup.
            ICustomerTrade customerTrade = baseDal as ICustomerTrade;
            string condition = string.Format("Customer_ID='{0}'", SqlEscape(customer_ID));
            CustomerTradeInfo info = customerTrade.FindSingle(condition);
            return info;
        }

        public CustomerTradeInfo GetCustomerTrade(string customerNumber, string shop_ID)
        {
            ICustomerTrade customerTrade = baseDal as ICustomerTrade;
            // Matches number and shop together, so the same customer number at two shops resolves
            // to separate records.
            string condition = string.Format("Customer_Number='{0}' AND Shop_ID='{1}' ", SqlEscape(customerNumber), SqlEscape(shop_ID));
            CustomerTradeInfo info = customerTrade.FindSingle(condition);
            return info;
        }


        public void UpdateOrInsert(CustomerTradeInfo tradeInfo)
        {
            ICustomerTrade customerTrade = baseDal as ICustomerTrade;
            // Matches on Customer_ID only, so an existing row is updated under its stored ID,
            // whatever ID tradeInfo carries.
            string condition = string.Format("Customer_ID='{0}' ", SqlEscape(tradeInfo.Customer_ID));
            CustomerTradeInfo exist = customerTrade.FindSingle(condition);
            if (exist != null)
            {
                // Only the fields listed here are copied onto the stored row; every other field
                // keeps its stored value.
                exist.DebtGood = tradeInfo.DebtGood;
                exist.DebtMoney = tradeInfo.DebtMoney;
                exist.DebtTicket = tradeInfo.DebtTicket;
                exist.LeftTickets = tradeInfo.LeftTickets;
                exist.DepositMoney = tradeInfo.DepositMoney;
                // Uses the local clock rather than tradeInfo.LastUpdated, so the edit counts as
                // newer in later sync comparisons.
                exist.LastUpdated = DateTime.Now;
                //根据金额是否变化来决定是否修改日期
                if (exist.PayMoney != tradeInfo.PayMoney)
                {
                    exist.PayDate = tradeInfo.PayDate;
                }
                // This line must follow the comparison above. If stored is 100 and incoming is
                // 100, the old PayDate stays. If incoming is 150, PayDate comes from tradeInfo and
                // then PayMoney becomes 150.
                exist.PayMoney = tradeInfo.PayMoney;

                exist.Shop_ID = tradeInfo.Shop_ID;
                customerTrade.Update(exist, exist.ID);
            }
            else
            {
                // A new record is inserted as given, keeping whatever LastUpdated the caller set.
                customerTrade.Insert(tradeInfo);
            }
        }

        /// <summary>
        /// 添加积欠桶数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tong"></param>
        /// <returns></returns>
        public bool AddDebtGood(CustomerInfo info, int tong)
        {
            ICustomerTrade customertrade = baseDal as ICustomerTrade;
            // The count adjustment for the customer in info is done by the DAL; this method only
            // returns its success flag.
            return customertrade.AddDebtGood(info, tong);
        }

        /// <summary>
        /// 添加欠票领取
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tickets"></param>
        /// <returns></returns>
        public bool AddDebtTickets(CustomerInfo info, int tickets)
        {
            ICustomerTrade customertrade = baseDal as ICustomerTrade;
            return customertrade.AddDebtTickets(info, tickets);
        }

        /// <summary>
        /// AddTickets, ReturnTickets and UsePayMoney follow the same pattern: each is one
        /// ICustomerTrade call with the customer and an amount.
        /// </summary>
        public bool AddTickets(CustomerInfo info, int tickets)
        {
            ICustomerTrade customertrade = baseDal as ICustomerTrade;
            return customertrade.AddTickets(info, tickets);
        }

        public bool ReturnTickets(CustomerInfo info, int tickets)
        {
            ICustomerTrade customertrade = baseDal as ICustomerTrade;
            return customertrade.ReturnTickets(info, tickets);
        }

        public bool UsePayMoney(CustomerInfo info, Decimal money)
        {
            ICustomerTrade customertrade = baseDal as ICustomerTrade;
            return customertrade.UsePayMoney(info, money);
        }

        public List<CustomerTradeInfo> GetList(string shopGuid, DateTime LastUpdated)//查询
        {
            // Inclusive timestamp bound in sortable "s" text, limited to one shop's rows.
            string condition = string.Format(@"Shop_ID='{0}' and LastUpdated>='{1}' ", SqlEscape(shopGuid), LastUpdated.ToString("s"));
            return Find(condition);
        }

        public void InsertOrUpdate(List<CustomerTradeInfo> infoList)//插入或更新
        {
            if (infoList != null && infoList.Count > 0)
            {
                foreach (CustomerTradeInfo info in infoList)
                {
                    CustomerTradeInfo current = baseDal.FindByID(info.ID);
                    if (current != null)
                    {
                        // The incoming copy replaces the stored one only when its LastUpdated is
                        // strictly later; an equal stamp leaves the row untouched.
                        if (current.LastUpdated < info.LastUpdated)
                        {
                            baseDal.Update(info, info.ID);
                        }
                    }
                    else
                    {
                        baseDal.Insert(info);
                    }
                }
            }
        }
    }
}
