/*
 * Maps rows of the All_TicketHistory table, keyed by ID, to TicketHistoryInfo objects and back, as
 * the overrides of BaseDAL<TicketHistoryInfo>. It also lists every record for one customer number.
 * GetByCustomerNumber runs its own parameterized query and passes each row through
 * DataReaderToEntity, so a column added to one mapping must also be added to the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///水票记录
    ///</summary>
    public class TicketHistory : BaseDAL<TicketHistoryInfo>, ITicketHistory
    {
        #region Instance
        /// <summary>
        /// Creates a new instance on each read.
        /// </summary>
        public static TicketHistory Instance
        {
            get { return new TicketHistory(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Table name and key column for BaseDAL.
        /// </summary>
        public TicketHistory()
            : base("All_TicketHistory", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Reads the current row only, so the reader must already be on a row; GetByCustomerNumber
        /// calls it once per successful Read.
        /// </summary>
        protected override TicketHistoryInfo DataReaderToEntity(IDataReader dr)
        {
            TicketHistoryInfo model = new TicketHistoryInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Customer_ID = idr.GetString("Customer_ID");
            model.CustomerNumber = idr.GetString("CustomerNumber");
            model.CustomerType = idr.GetString("CustomerType");
            model.CustomerName = idr.GetString("CustomerName");
            model.ProductType = idr.GetString("ProductType");
            model.ProductName = idr.GetString("ProductName");
            model.ProductPrice = idr.GetDecimal("ProductPrice");
            model.Quantity = idr.GetInt32("Quantity");
            model.SumMoney = idr.GetDecimal("SumMoney");
            model.OrderDate = idr.GetDateTime("OrderDate");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// Same fourteen column names as the reader mapping; Hashtable.Add throws on a duplicate
        /// key.
        /// </summary>
        protected override Hashtable GetHashByEntity(TicketHistoryInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Customer_ID", model.Customer_ID);
            htb.Add("CustomerNumber", model.CustomerNumber);
            htb.Add("CustomerType", model.CustomerType);
            htb.Add("CustomerName", model.CustomerName);
            htb.Add("ProductType", model.ProductType);
            htb.Add("ProductName", model.ProductName);
            htb.Add("ProductPrice", model.ProductPrice);
            htb.Add("Quantity", model.Quantity);
            htb.Add("SumMoney", model.SumMoney);
            htb.Add("OrderDate", model.OrderDate);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// 根据客户编号获取记录
        /// </summary>
        public List<TicketHistoryInfo> GetByCustomerNumber(string number)
        {
            List<TicketHistoryInfo> list = new List<TicketHistoryInfo>();
            // The table and sort field are inserted as text, but the customer number is sent as a
            // parameter. For example, with SortField "ID" and IsDescending true, this gives
            // "Select * From All_TicketHistory Where CustomerNumber = @CustomerNumber Order by ID
            // DESC".
            string sql = string.Format("Select * From {0} Where CustomerNumber = @CustomerNumber Order by {1} {2}", tableName, SortField,
                     (IsDescending ? "DESC" : "ASC"));
            // CreateDatabase with no name opens the default database from the Enterprise Library
            // configuration.
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            // The number is compared exactly as passed, with no trimming.
            db.AddInParameter(dbCommand, "@CustomerNumber", DbType.String, number);
            // The using block closes the reader even if mapping a row throws.
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    list.Add(DataReaderToEntity(dr));
                }
            }
            // The list is empty, not null, when no record has that number.
            return list;
        }
        #endregion
    }
}
