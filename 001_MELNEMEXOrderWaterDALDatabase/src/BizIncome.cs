/*
 * Maps rows of All_BizIncome to BizIncomeInfo and back, leaving all SQL to BaseDAL. Records sort
 * on LastUpdated instead of ID. Amount is read as a decimal and OperateDate as a date-time.
 */
using System.Collections;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///业务外收入
    ///</summary>
    public class BizIncome : BaseDAL<BizIncomeInfo>, IBizIncome
    {
        #region Instance
        /// <summary>
        /// Each access builds a new instance with the sort field set, so any later change to
        /// SortField applies only to that instance.
        /// </summary>
        public static BizIncome Instance
        {
            get { return new BizIncome(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// ID stays the key used by FindByID, Update and DeleteByKey. Because SortField is
        /// LastUpdated, FindFirst returns the oldest record and paging follows LastUpdated.
        /// </summary>
        public BizIncome()
            : base("All_BizIncome", "ID")
        {
            // Lists show the newest records first (descending is the default).
            SortField = "LastUpdated";
        }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Each name must match an All_BizIncome column. Amount uses GetDecimal, so the column must
        /// hold a numeric value.
        /// </summary>
        protected override BizIncomeInfo DataReaderToEntity(IDataReader dr)
        {
            BizIncomeInfo model = new BizIncomeInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Customer_ID = idr.GetString("Customer_ID");
            model.CustomerNumber = idr.GetString("CustomerNumber");
            model.CustomerName = idr.GetString("CustomerName");
            model.CustomerAddress = idr.GetString("CustomerAddress");
            model.DeliverMan = idr.GetString("DeliverMan");
            model.Amount = idr.GetDecimal("Amount");
            model.Operator = idr.GetString("Operator");
            model.OperateDate = idr.GetDateTime("OperateDate");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys are the column and parameter names used by Insert and Update. They match the
        /// columns read above, so a read-then-update round trip rewrites every field.
        /// </summary>
        protected override Hashtable GetHashByEntity(BizIncomeInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Customer_ID", model.Customer_ID);
            htb.Add("CustomerNumber", model.CustomerNumber);
            htb.Add("CustomerName", model.CustomerName);
            htb.Add("CustomerAddress", model.CustomerAddress);
            htb.Add("DeliverMan", model.DeliverMan);
            htb.Add("Amount", model.Amount);
            htb.Add("Operator", model.Operator);
            htb.Add("OperateDate", model.OperateDate);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}
