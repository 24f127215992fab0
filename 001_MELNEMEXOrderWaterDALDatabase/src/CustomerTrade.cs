/*
 * Keeps one running account row per customer in All_CustomerTrade, holding owed tickets, owed
 * money, owed goods, stored tickets and prepaid money. Each public adjustment method first fetches
 * the customer's row through GetTradeRecord, which creates the row on first use. It then changes
 * one or two counters on the entity and writes the whole entity back with Update, keyed by its ID.
 * Each method returns the result of that Update.
 */
using System;
using System.Collections;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///客户线上统计
    ///</summary>
    public class CustomerTrade : BaseDAL<CustomerTradeInfo>, ICustomerTrade
    {
        #region Instance
        public static CustomerTrade Instance
        {
            get { return new CustomerTrade(); }
        }
        #endregion

        #region 构造函数
        public CustomerTrade()
            : base("All_CustomerTrade", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override CustomerTradeInfo DataReaderToEntity(IDataReader dr)
        {
            CustomerTradeInfo model = new CustomerTradeInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.CustomerName = idr.GetString("CustomerName");
            model.Customer_Number = idr.GetString("Customer_Number");
            model.Customer_ID = idr.GetString("Customer_ID");
            model.DebtTicket = idr.GetInt32("DebtTicket");
            model.DebtMoney = idr.GetDecimal("DebtMoney");
            model.DebtGood = idr.GetInt32("DebtGood");
            model.LeftTickets = idr.GetInt32("LeftTickets");
            model.PayMoney = idr.GetDecimal("PayMoney");
            model.PayDate = idr.GetDateTime("PayDate");
            model.DepositMoney = idr.GetDecimal("DepositMoney");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(CustomerTradeInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("CustomerName", model.CustomerName);
            htb.Add("Customer_Number", model.Customer_Number);
            htb.Add("Customer_ID", model.Customer_ID);
            htb.Add("DebtTicket", model.DebtTicket);
            htb.Add("DebtMoney", model.DebtMoney);
            htb.Add("DebtGood", model.DebtGood);
            htb.Add("LeftTickets", model.LeftTickets);
            htb.Add("PayMoney", model.PayMoney);
            htb.Add("PayDate", model.PayDate);
            htb.Add("DepositMoney", model.DepositMoney);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// Looks up the row by Customer_ID, doubling single quotes so an ID such as a'b becomes
        /// 'a''b' inside the SQL literal; a null ID becomes an empty string. When no row exists, it
        /// inserts one seeded with the customer's ID, number, name and shop, a new GUID key and the
        /// current time. It then reads the row back with the same condition so the caller gets it
        /// as stored.
        /// </summary>
        private CustomerTradeInfo GetTradeRecord(CustomerInfo info) 
        {
            string condition = string.Format("Customer_ID='{0}' ", (info.ID ?? string.Empty).Replace("'", "''"));
            var model = FindSingle(condition);
            if (model == null)
            {
                model = new CustomerTradeInfo();
                model.Customer_ID = info.ID;
                model.Customer_Number = info.Number;
                model.CustomerName = info.Name;
                model.Shop_ID = info.Shop_ID;
                model.LastUpdated = DateTime.Now;
                model.ID = Guid.NewGuid().ToString();
                Insert(model);
                model = FindSingle(condition);
            }
            return model;

        }
        //增加欠货数量，返货
        public bool AddDebtGood(CustomerInfo info, int tong) 
        {
            CustomerTradeInfo model = GetTradeRecord(info);
            // The count is added as given, so a negative tong lowers DebtGood with no floor at
            // zero.
            model.DebtGood += tong;
            return Update(model,model.ID);
        }
        //增加欠票数量 返票
        public bool AddDebtTickets(CustomerInfo info, int tickets)
        {   
            CustomerTradeInfo model = GetTradeRecord(info);
            // As with goods, a negative value lowers DebtTicket without any check.
            model.DebtTicket += tickets;
            return Update(model, model.ID);
        }
        //增加客户存票量 返票
        public bool AddTickets(CustomerInfo info, int tickets) 
        {
            CustomerTradeInfo model = GetTradeRecord(info);
            // Adds to the stored-ticket balance that ReturnTickets later draws down.
            model.LeftTickets += tickets;
            return Update(model, model.ID);        
        }
        //减少存票 客户拿货
        public bool ReturnTickets(CustomerInfo info, int tickets) 
        {
            CustomerTradeInfo model = GetTradeRecord(info);
            // Stored tickets are reduced only when some remain and never go below zero: with 5
            // left and 8 taken, left is -3 and LeftTickets becomes 0. When LeftTickets is already
            // 0 or less, the row is saved unchanged.
            if (model.LeftTickets > 0)
            {
                int left = model.LeftTickets-tickets;
                model.LeftTickets = left > 0 ? left : 0;
            }
            return Update(model, model.ID);
        }
        //客户购货 使用预付款
        public bool UsePayMoney(CustomerInfo info,decimal money) 
        {
            CustomerTradeInfo model = GetTradeRecord(info);
            // Spends prepaid money first and books any shortfall as debt: with PayMoney 50 and a
            // purchase of 80, left is -30, so PayMoney becomes 0 and DebtMoney grows by 30. An
            // exact match (left 0) also takes the else branch and adds nothing to the debt.
            decimal left = model.PayMoney - money;
            if (left > 0)
            {
                model.PayMoney = left;
            }
            else 
            {
                model.PayMoney = 0;
                model.DebtMoney += (0 - left);
            }
            return Update(model, model.ID);
        }
        #endregion
    }
}
