/*
 * Reads and writes customer categories in Basic_CustomerType through BaseDAL, and looks up the
 * discount factor assigned to a category name.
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
    public class CustomerType : BaseDAL<CustomerTypeInfo>, ICustomerType
    {
        #region Instance
        /// <summary>
        /// Each access builds a new instance.
        /// </summary>
        public static CustomerType Instance
        {
            get { return new CustomerType(); }
        }
        #endregion

        #region 构造函数
        public CustomerType()
            : base("Basic_CustomerType", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override CustomerTypeInfo DataReaderToEntity(IDataReader dr)
        {
            CustomerTypeInfo model = new CustomerTypeInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.CustomerType = idr.GetString("CustomerType");
            model.Discount = idr.GetDouble("Discount");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(CustomerTypeInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("CustomerType", model.CustomerType);
            // Discount is stored as a double, matching the GetDouble read in DataReaderToEntity.
            htb.Add("Discount", model.Discount);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// Returns 1.0, meaning no discount, when no row has this CustomerType. Otherwise it takes
        /// the Discount of the first row Find returns, so with duplicate names the choice depends
        /// on Find's ordering. Single quotes are doubled and null becomes an empty string before
        /// the name goes into the SQL filter.
        /// </summary>
        public double GetDiscount(string customerType) 
        {
            double discount = 1.0;
            string where = string.Format("CustomerType = '{0}' ", (customerType ?? string.Empty).Replace("'", "''"));
            var list = Find(where);
            if (list.Count > 0)
            {
                discount = list[0].Discount;
            }
            return discount;
        }
        #endregion
    }
}
