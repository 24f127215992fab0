/*
 * Maps rows of All_OtherIncome to OtherIncomeInfo objects and back. Each row is an income item
 * with a unit, quantity, price and amount plus an operator and an operate date. Reading and
 * hashing use the same twelve column names. The constructor makes LastUpdated the sort field held
 * by the base class.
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
    ///其他收入
    ///</summary>
    public class OtherIncome : BaseDAL<OtherIncomeInfo>, IOtherIncome
    {
        #region Instance
        public static OtherIncome Instance
        {
            // Each access returns a new object, so SortField and other inherited state are never
            // shared.
            get { return new OtherIncome(); }
        }
        #endregion

        #region 构造函数
        public OtherIncome()
            : base("All_OtherIncome", "ID")
        {
            // Lists show the newest records first (descending is the default).
            SortField = "LastUpdated";
        }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override OtherIncomeInfo DataReaderToEntity(IDataReader dr)
        {
            OtherIncomeInfo model = new OtherIncomeInfo();
            // Values are looked up by column name. Quantity is read as Int32, Price and Amount as
            // decimal, and OperateDate and LastUpdated as dates.
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Project = idr.GetString("Project");
            model.OperateType = idr.GetString("OperateType");
            model.Unit = idr.GetString("Unit");
            model.Quantity = idr.GetInt32("Quantity");
            model.Price = idr.GetDecimal("Price");
            // Amount is taken as stored; nothing here computes it from Quantity and Price.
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
        protected override Hashtable GetHashByEntity(OtherIncomeInfo model)
        {
            // Amount is written as the model holds it, with no check against Quantity × Price. The
            // twelve keys must match the names read in DataReaderToEntity, since Hashtable.Add
            // throws on a duplicate key.
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Project", model.Project);
            htb.Add("OperateType", model.OperateType);
            htb.Add("Unit", model.Unit);
            htb.Add("Quantity", model.Quantity);
            htb.Add("Price", model.Price);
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
