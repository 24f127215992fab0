/*
 * Maps the Basic_CustomerArea table to CustomerAreaInfo objects on top of the generic BaseDAL,
 * which receives the table name and ID column through the constructor. DataReaderToEntity turns
 * rows read from the database into entities. GetHashByEntity flattens entities going back into
 * hashtables keyed by column name.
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
    ///送货地址/区域
    ///</summary>
    public class CustomerArea : BaseDAL<CustomerAreaInfo>, ICustomerArea
    {
        #region Instance
        /// <summary>
        /// Builds a new instance on each access instead of sharing one, so callers keep no state
        /// between calls.
        /// </summary>
        public static CustomerArea Instance
        {
            get { return new CustomerArea(); }
        }
        #endregion

        #region 构造函数
        public CustomerArea()
            : base("Basic_CustomerArea", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override CustomerAreaInfo DataReaderToEntity(IDataReader dr)
        {
            CustomerAreaInfo model = new CustomerAreaInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Area = idr.GetString("Area");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// Keys must match the column names read in DataReaderToEntity; Hashtable.Add throws if a
        /// key is added twice.
        /// </summary>
        protected override Hashtable GetHashByEntity(CustomerAreaInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Area", model.Area);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion
    }
}
