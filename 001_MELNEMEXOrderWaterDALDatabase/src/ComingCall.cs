/*
 * Maps rows of All_ComingCall to ComingCallInfo and back, leaving all SQL to BaseDAL. Records sort
 * on LastUpdated rather than on the ID key.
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
    ///来电记录
    ///</summary>
    public class ComingCall : BaseDAL<ComingCallInfo>, IComingCall
    {
        #region Instance
        /// <summary>
        /// Each access builds a new instance, so sort settings changed on one do not carry over.
        /// </summary>
        public static ComingCall Instance
        {
            get { return new ComingCall(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// ID stays the key for FindByID, Update and DeleteByKey. With LastUpdated as the sort
        /// column, FindFirst returns the oldest call.
        /// </summary>
        public ComingCall()
            : base("All_ComingCall", "ID")
        {
            // Lists show the newest records first (descending is the default).
            SortField = "LastUpdated";
        }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Reads by column name, so each name must match an All_ComingCall column.
        /// </summary>
        protected override ComingCallInfo DataReaderToEntity(IDataReader dr)
        {
            ComingCallInfo model = new ComingCallInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Customer_ID = idr.GetString("Customer_ID");
            model.CustomerName = idr.GetString("CustomerName");
            model.CallNumber = idr.GetString("CallNumber");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys become column and parameter names in BaseDAL and match the columns read above,
        /// so an update rewrites all seven fields.
        /// </summary>
        protected override Hashtable GetHashByEntity(ComingCallInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Customer_ID", model.Customer_ID);
            htb.Add("CustomerName", model.CustomerName);
            htb.Add("CallNumber", model.CallNumber);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}
