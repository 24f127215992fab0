/*
 * Maps rows of the All_Maintenace table, each tied to a customer by ID, number and name, to
 * MaintenaceInfo objects and back, and adds a lookup of every record for one customer number. The
 * lookup reuses DataReaderToEntity for each row. It sorts with the SortField and IsDescending
 * members inherited from the base class, which the constructor points at LastUpdated.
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
    ///设备维护与维修
    ///</summary>
    public class Maintenace : BaseDAL<MaintenaceInfo>, IMaintenace
    {
        #region Instance
        public static Maintenace Instance
        {
            // Each access returns a fresh instance, so settings such as SortField are not shared
            // between callers.
            get { return new Maintenace(); }
        }
        #endregion

        #region 构造函数
        public Maintenace()
            : base("All_Maintenace", "ID")
        {
            // Lists show the newest records first (descending is the default).
            SortField = "LastUpdated";
        }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override MaintenaceInfo DataReaderToEntity(IDataReader dr)
        {
            MaintenaceInfo model = new MaintenaceInfo();
            // Values are read by name. The ten names here match the ten keys GetHashByEntity
            // writes, and a change to one list needs the same change in the other.
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Customer_ID = idr.GetString("Customer_ID");
            model.CustomerNumber = idr.GetString("CustomerNumber");
            model.CustomerName = idr.GetString("CustomerName");
            model.OperateType = idr.GetString("OperateType");
            model.Operator = idr.GetString("Operator");
            model.OperateDate = idr.GetDateTime("OperateDate");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(MaintenaceInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Customer_ID", model.Customer_ID);
            htb.Add("CustomerNumber", model.CustomerNumber);
            htb.Add("CustomerName", model.CustomerName);
            htb.Add("OperateType", model.OperateType);
            htb.Add("Operator", model.Operator);
            htb.Add("OperateDate", model.OperateDate);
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
        public List<MaintenaceInfo> GetByCustomerNumber(string number)
        {
            List<MaintenaceInfo> list = new List<MaintenaceInfo>();
            // Table, sort field and direction are identifiers, so they are formatted into the
            // text, while the customer number goes in as a parameter. With the constructor's
            // setting this becomes "Order by LastUpdated" followed by DESC or ASC from
            // IsDescending.
            string sql = string.Format("Select * From {0} Where CustomerNumber = @CustomerNumber Order by {1} {2}", tableName, SortField,
                     (IsDescending ? "DESC" : "ASC"));
            // A Database comes from the factory's default configuration, and a new command is
            // built from it on each call.
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@CustomerNumber", DbType.String, number);
            // The using block closes the reader even if mapping a row throws. A number with no
            // records returns an empty list, not null.
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    list.Add(DataReaderToEntity(dr));
                }
            }
            return list;
        }
        #endregion
    }
}
