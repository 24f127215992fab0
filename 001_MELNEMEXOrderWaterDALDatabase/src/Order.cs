/*
 * Handles orders in Head_Order: it maps full rows to OrderInfo and back and adds order queries on
 * the same table. GenerateOrderNumber scans existing numbers that start with the shop code plus
 * today's date and returns the next four-digit sequence. Both FindDeliving overloads use
 * DelivingWhere, which pins OrderStatus to 发货中, and SelectColumns with delivingColumns. The
 * per-customer count, money and unfinished-order queries leave out 已取消 orders by comparing
 * OrderStatus with enum names passed as parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///订单
    ///</summary>
    public class Order : BaseDAL<OrderInfo>, IOrder
    {
        #region Instance
        public static Order Instance
        {
            // Each access builds a new Order, so nothing is cached between callers.
            get { return new Order(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// No SortField is set here, yet the shipping queries still order by whatever SortField and
        /// IsDescending hold.
        /// </summary>
        public Order()
            : base("Head_Order", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override OrderInfo DataReaderToEntity(IDataReader dr)
        {
            OrderInfo model = new OrderInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.OrderNumber = idr.GetString("OrderNumber");
            model.Customer_ID = idr.GetString("Customer_ID");
            model.CustomerNumber = idr.GetString("CustomerNumber");
            model.CustomerName = idr.GetString("CustomerName");
            model.Yinshou = idr.GetDecimal("Yinshou");
            model.Shishou = idr.GetDecimal("Shishou");
            model.Operator = idr.GetString("Operator");
            model.OrderDate = idr.GetDateTime("OrderDate");
            model.RequiredDate = idr.GetDateTime("RequiredDate");
            model.DeliverMan = idr.GetString("DeliverMan");
            model.DeliverDateStart = idr.GetDateTime("DeliverDateStart");
            model.DeliverDateEnd = idr.GetDateTime("DeliverDateEnd");
            // PaymentType and OrderStatus are stored as text. A null or empty value leaves the
            // property at its default, while text that is neither a member name nor a number makes
            // Enum.Parse throw.
            string paymentType = idr.GetString("PaymentType");
            if (!string.IsNullOrEmpty(paymentType))
            {
                model.PaymentType = (PaymentType)Enum.Parse(typeof(PaymentType), paymentType);
            }
            string orderStatus = idr.GetString("OrderStatus");
            if (!string.IsNullOrEmpty(orderStatus))
            {
                model.OrderStatus = (OrderStatus)Enum.Parse(typeof(OrderStatus), orderStatus);
            }
            model.ShipRegion = idr.GetString("ShipRegion");
            model.ShipAddress = idr.GetString("ShipAddress");
            model.ShipTelephone = idr.GetString("ShipTelephone");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(OrderInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("OrderNumber", model.OrderNumber);
            htb.Add("Customer_ID", model.Customer_ID);
            htb.Add("CustomerNumber", model.CustomerNumber);
            htb.Add("CustomerName", model.CustomerName);
            htb.Add("Yinshou", model.Yinshou);
            htb.Add("Shishou", model.Shishou);
            htb.Add("Operator", model.Operator);
            htb.Add("OrderDate", model.OrderDate);
            htb.Add("RequiredDate", model.RequiredDate);
            htb.Add("DeliverMan", model.DeliverMan);
            htb.Add("DeliverDateStart", model.DeliverDateStart);
            htb.Add("DeliverDateEnd", model.DeliverDateEnd);
            // The two enum values go into the hash as enum objects, not strings.
            htb.Add("PaymentType", model.PaymentType);
            htb.Add("OrderStatus", model.OrderStatus);
            htb.Add("ShipRegion", model.ShipRegion);
            htb.Add("ShipAddress", model.ShipAddress);
            htb.Add("ShipTelephone", model.ShipTelephone);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// 订单的全部字段，DataTable 的列名与实体属性名一致
        /// </summary>
        private static readonly string[] orderColumns = new string[] { "ID", "OrderNumber", "Customer_ID", "CustomerNumber", "CustomerName",
            "Yinshou", "Shishou", "Operator", "OrderDate", "RequiredDate", "DeliverMan", "DeliverDateStart", "DeliverDateEnd",
            "PaymentType", "OrderStatus", "ShipRegion", "ShipAddress", "ShipTelephone", "Shop_ID", "Note", "LastUpdated" };

        /// <summary>
        /// 送货记录（DelivingInfo）的字段
        /// </summary>
        private static readonly string[] delivingColumns = new string[] { "ID", "OrderNumber", "Yinshou", "Shishou", "Operator",
            "OrderDate", "DeliverMan", "DeliverDateStart", "DeliverDateEnd", "OrderStatus", "ShipRegion", "Shop_ID", "Note", "LastUpdated" };

        /// <summary>
        /// Builds a select list that aliases each column to itself in double quotes: {"ID","Note"}
        /// gives ID AS "ID",Note AS "Note". Quoted aliases keep the exact spelling where unquoted
        /// names are case-folded. delivingColumns holds exactly the 14 columns DataReaderToDeliving
        /// reads, and orderColumns holds all 21 mapped columns.
        /// </summary>
        private static string SelectColumns(string[] columns)
        {
            string[] items = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                items[i] = string.Format("{0} AS \"{0}\"", columns[i]);
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// 生成订单编号：店铺代码 + 日期(yyyyMMdd) + 当天的4位流水号
        /// </summary>
        public string GenerateOrderNumber(string shopCode, string shopID)
        {
            // The date part uses the local clock and the invariant culture, so it is always eight
            // digits after the shop code. A null shop code leaves just the date.
            string prefix = (shopCode ?? string.Empty) + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            string pattern = prefix.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "%";
            // Only OrderNumber is fetched, and the highest sequence is found in the loop below.
            string sql = string.Format("Select OrderNumber From {0} Where OrderNumber LIKE @OrderNumber", tableName);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@OrderNumber", DbType.String, pattern);
            int sequence = 0;
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    SmartDataReader idr = new SmartDataReader(dr);
                    string number = idr.GetString("OrderNumber");
                    int value;
                    // A row counts only if it starts with the exact prefix (ordinal comparison),
                    // has at least four characters after it and those characters are all digits.
                    // With prefix P, P0012 gives 12, while P12 and P00A1 are skipped. A remainder
                    // too large for Int32 fails TryParse and is skipped too.
                    if (number.Length >= prefix.Length + 4 && number.StartsWith(prefix, StringComparison.Ordinal)
                        && int.TryParse(number.Substring(prefix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out value)
                        && value > sequence)
                    {
                        sequence = value;
                    }
                }
            }
            // Returns one more than the highest sequence, padded to four digits. No matches give
            // P0001, P0003 plus P0012 give P0013, and 9999 gives P10000, since "0000" sets only a
            // minimum width.
            return prefix + (sequence + 1).ToString("0000", CultureInfo.InvariantCulture);
        }

        private static string DelivingWhere(string condition)
        {
            // The clause starts with a space so it can follow the table name directly. A null,
            // empty or whitespace-only condition adds nothing. Otherwise the condition goes in
            // parentheses, so "A OR B" becomes AND (A OR B) and cannot widen the status filter.
            string where = " Where OrderStatus = @OrderStatus";
            if (!string.IsNullOrEmpty(condition) && condition.Trim().Length > 0)
            {
                where += " AND (" + condition + ")";
            }
            return where;
        }

        /// <summary>
        /// Maps a row selected with delivingColumns, reading only those 14 columns. OrderStatus is
        /// parsed the same way as in DataReaderToEntity.
        /// </summary>
        private DelivingInfo DataReaderToDeliving(IDataReader dr)
        {
            DelivingInfo model = new DelivingInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.OrderNumber = idr.GetString("OrderNumber");
            model.Yinshou = idr.GetDecimal("Yinshou");
            model.Shishou = idr.GetDecimal("Shishou");
            model.Operator = idr.GetString("Operator");
            model.OrderDate = idr.GetDateTime("OrderDate");
            model.DeliverMan = idr.GetString("DeliverMan");
            model.DeliverDateStart = idr.GetDateTime("DeliverDateStart");
            model.DeliverDateEnd = idr.GetDateTime("DeliverDateEnd");
            string orderStatus = idr.GetString("OrderStatus");
            if (!string.IsNullOrEmpty(orderStatus))
            {
                model.OrderStatus = (OrderStatus)Enum.Parse(typeof(OrderStatus), orderStatus);
            }
            model.ShipRegion = idr.GetString("ShipRegion");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }

        /// <summary>
        /// 分页查找发货中的订单（送货记录），并把满足条件的总记录数写入 info.RecordCount
        /// </summary>
        public List<DelivingInfo> FindDeliving(string condition, PagerInfo info)
        {
            string where = DelivingWhere(condition);
            Database db = DatabaseFactory.CreateDatabase();
            // The count uses the same WHERE text as the page query, so RecordCount matches the
            // filtered set. Each command gets its own @OrderStatus parameter, because parameters
            // belong to one command.
            DbCommand countCommand = db.GetSqlStringCommand(string.Format("Select Count(*) From {0}{1}", tableName, where));
            db.AddInParameter(countCommand, "@OrderStatus", DbType.String, OrderStatus.发货中.ToString());
            info.RecordCount = Convert.ToInt32(db.ExecuteScalar(countCommand));

            // An index or size below 1 is raised to 1. Page 3 with size 20 gives OFFSET 40 ROWS
            // FETCH NEXT 20 ROWS ONLY. OFFSET/FETCH requires the ORDER BY built from SortField,
            // and long keeps the offset product from overflowing int.
            long pageIndex = Math.Max(1, info.CurrenetPageIndex);
            long pageSize = Math.Max(1, info.PageSize);
            string sql = string.Format("Select {0} From {1}{2} Order by {3} {4} OFFSET {5} ROWS FETCH NEXT {6} ROWS ONLY",
                SelectColumns(delivingColumns), tableName, where, SortField, (IsDescending ? "DESC" : "ASC"), (pageIndex - 1) * pageSize, pageSize);
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@OrderStatus", DbType.String, OrderStatus.发货中.ToString());
            List<DelivingInfo> list = new List<DelivingInfo>();
            // The using block closes the reader even when a row fails to map.
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    list.Add(DataReaderToDeliving(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// 查找发货中的订单（送货记录）
        /// </summary>
        public DataTable FindDeliving(string condition)
        {
            // Uses the same filter and columns as the paged overload, without a count or paging.
            // The DataTable columns carry the quoted aliases, so they are named like DelivingInfo
            // properties.
            string sql = string.Format("Select {0} From {1}{2} Order by {3} {4}",
                SelectColumns(delivingColumns), tableName, DelivingWhere(condition), SortField, (IsDescending ? "DESC" : "ASC"));
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@OrderStatus", DbType.String, OrderStatus.发货中.ToString());
            // The single SELECT yields one result table, taken as Tables[0].
            return db.ExecuteDataSet(dbCommand).Tables[0];
        }

        /// <summary>
        /// 客户在店铺的订单个数（已取消的订单不计）
        /// </summary>
        public int GetOrderQuantiy(string CustomerNumber, string shop_ID)
        {
            // Counts a customer's orders in one shop. Rows whose OrderStatus is NULL are not
            // counted either, because NULL <> value is not true in SQL.
            string sql = string.Format("Select Count(*) From {0} Where CustomerNumber = @CustomerNumber AND Shop_ID = @Shop_ID AND OrderStatus <> @OrderStatus", tableName);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@CustomerNumber", DbType.String, CustomerNumber);
            db.AddInParameter(dbCommand, "@Shop_ID", DbType.String, shop_ID);
            db.AddInParameter(dbCommand, "@OrderStatus", DbType.String, OrderStatus.已取消.ToString());
            return Convert.ToInt32(db.ExecuteScalar(dbCommand));
        }

        /// <summary>
        /// 客户在店铺的订单总额，即订单应收金额之和（已取消的订单不计）
        /// </summary>
        public decimal GetOrderMoney(string CustomerNumber, string shop_ID)
        {
            // SUM over no rows gives NULL, and COALESCE turns it into 0, so a customer with no
            // orders yields 0 and Convert.ToDecimal never sees DBNull.
            string sql = string.Format("Select COALESCE(Sum(Yinshou), 0) From {0} Where CustomerNumber = @CustomerNumber AND Shop_ID = @Shop_ID AND OrderStatus <> @OrderStatus", tableName);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@CustomerNumber", DbType.String, CustomerNumber);
            db.AddInParameter(dbCommand, "@Shop_ID", DbType.String, shop_ID);
            db.AddInParameter(dbCommand, "@OrderStatus", DbType.String, OrderStatus.已取消.ToString());
            return Convert.ToDecimal(db.ExecuteScalar(dbCommand));
        }

        /// <summary>
        /// 客户在 [dtStart, dtEnd) 期间未处理完的订单（状态不是执行完毕、也不是已取消）
        /// </summary>
        public DataTable GetMonthlyUnDealOrder(DateTime dtStart, DateTime dtEnd, string customerNumber)
        {
            // The range is half-open: a dtStart on the first of a month and a dtEnd on the first
            // of the next month cover every time on the last day. Results sort by OrderDate
            // ascending, ignoring SortField, and use the full orderColumns list.
            string sql = string.Format("Select {0} From {1} Where CustomerNumber = @CustomerNumber AND OrderDate >= @StartDate AND OrderDate < @EndDate AND OrderStatus <> @Finished AND OrderStatus <> @Canceled Order by OrderDate",
                SelectColumns(orderColumns), tableName);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@CustomerNumber", DbType.String, customerNumber);
            db.AddInParameter(dbCommand, "@StartDate", DbType.DateTime, dtStart);
            db.AddInParameter(dbCommand, "@EndDate", DbType.DateTime, dtEnd);
            db.AddInParameter(dbCommand, "@Finished", DbType.String, OrderStatus.执行完毕.ToString());
            db.AddInParameter(dbCommand, "@Canceled", DbType.String, OrderStatus.已取消.ToString());
            return db.ExecuteDataSet(dbCommand).Tables[0];
        }
        #endregion
    }
}
