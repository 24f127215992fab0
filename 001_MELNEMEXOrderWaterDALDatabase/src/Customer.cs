/*
 * Maps All_Customer rows to CustomerInfo and back for the base class's generic SQL, and adds three
 * lookups of its own. GetAllCustomerNumber lists the distinct non-empty customer numbers.
 * GetByCustomerNumber and GetByTelephone each return one matching customer or null. These lookups
 * build their own commands with typed string parameters instead of going through BaseDAL's
 * helpers.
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
    ///客户
    ///</summary>
    public class Customer : BaseDAL<CustomerInfo>, ICustomer
    {
        #region Instance
        /// <summary>
        /// Each access builds a new instance, so SortField or IsDescending set on one instance does
        /// not carry over.
        /// </summary>
        public static Customer Instance
        {
            get { return new Customer(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// ID is the key and, with no SortField set, also the sort column, descending by default.
        /// </summary>
        public Customer()
            : base("All_Customer", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// The five telephone columns are read separately; GetByTelephone searches all five.
        /// </summary>
        protected override CustomerInfo DataReaderToEntity(IDataReader dr)
        {
            CustomerInfo model = new CustomerInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Number = idr.GetString("Number");
            model.Name = idr.GetString("Name");
            model.Type = idr.GetString("Type");
            model.Area = idr.GetString("Area");
            model.Address = idr.GetString("Address");
            model.Company = idr.GetString("Company");
            model.Telephone1 = idr.GetString("Telephone1");
            model.Telephone2 = idr.GetString("Telephone2");
            model.Telephone3 = idr.GetString("Telephone3");
            model.Telephone4 = idr.GetString("Telephone4");
            model.Telephone5 = idr.GetString("Telephone5");
            model.Note = idr.GetString("Note");
            model.CreateDate = idr.GetDateTime("CreateDate");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys double as column and parameter names in BaseDAL. CreateDate is included, so
        /// Update writes back whatever creation date the entity holds.
        /// </summary>
        protected override Hashtable GetHashByEntity(CustomerInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Number", model.Number);
            htb.Add("Name", model.Name);
            htb.Add("Type", model.Type);
            htb.Add("Area", model.Area);
            htb.Add("Address", model.Address);
            htb.Add("Company", model.Company);
            htb.Add("Telephone1", model.Telephone1);
            htb.Add("Telephone2", model.Telephone2);
            htb.Add("Telephone3", model.Telephone3);
            htb.Add("Telephone4", model.Telephone4);
            htb.Add("Telephone5", model.Telephone5);
            htb.Add("Note", model.Note);
            htb.Add("CreateDate", model.CreateDate);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// 所有客户编号（不重复，按编号排列）
        /// </summary>
        public List<string> GetAllCustomerNumber()
        {
            List<string> list = new List<string>();
            // "Number <> ''" drops empty numbers and also NULL ones, since a comparison with NULL
            // is never true. Distinct with Order by returns each number once, in ascending order.
            string sql = string.Format("Select Distinct Number From {0} Where Number <> '' Order by Number", tableName);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    // The wrapper only reads the current row, so building it per row returns each
                    // row's Number.
                    SmartDataReader idr = new SmartDataReader(dr);
                    list.Add(idr.GetString("Number"));
                }
            }
            return list;
        }
        /// <summary>
        /// 根据客户编号获取客户，没有则返回null
        /// </summary>
        public CustomerInfo GetByCustomerNumber(string number)
        {
            // If several rows share a number, the first in SortField order is returned, which by
            // default is the highest ID.
            string sql = string.Format("Select * From {0} Where Number = @Number Order by {1} {2}", tableName, SortField,
                     (IsDescending ? "DESC" : "ASC"));
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@Number", DbType.String, number);
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                if (dr.Read())
                {
                    // The using block disposes the reader even on this early return.
                    return DataReaderToEntity(dr);
                }
            }
            return null;
        }
        /// <summary>
        /// 根据电话号码（任一电话）获取本店的客户，没有则返回null
        /// </summary>
        public CustomerInfo GetByTelephone(string shop_ID, string telephone)
        {
            // Matches when the telephone equals any of the five columns, restricted to the given
            // shop. There is no Order by, so when several customers match, the row returned is
            // whichever the database yields first.
            string sql = string.Format("Select * From {0} Where Shop_ID = @Shop_ID AND @Telephone IN (Telephone1, Telephone2, Telephone3, Telephone4, Telephone5)", tableName);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@Shop_ID", DbType.String, shop_ID);
            db.AddInParameter(dbCommand, "@Telephone", DbType.String, telephone);
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                if (dr.Read())
                {
                    return DataReaderToEntity(dr);
                }
            }
            return null;
        }
        #endregion
    }
}
