/*
 * Maps rows of the Basic_LoginLog table to LoginLogInfo objects and back, on top of the shared
 * BaseDAL<LoginLogInfo> base. DataReaderToEntity reads one row by column name and GetHashByEntity
 * builds the matching column-to-value table, so both must use the same seven column names the
 * table has.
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
    ///登陆日志
    ///</summary>
    public class LoginLog : BaseDAL<LoginLogInfo>, ILoginLog
    {
        #region Instance
        public static LoginLog Instance
        {
            // Every read of Instance builds a new object, so callers share no state through it.
            get { return new LoginLog(); }
        }
        #endregion

        #region 构造函数
        public LoginLog()
            : base("Basic_LoginLog", "ID")
        {
            // Lists show the newest records first (descending is the default).
            SortField = "LastUpdated";
        }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override LoginLogInfo DataReaderToEntity(IDataReader dr)
        {
            LoginLogInfo model = new LoginLogInfo();
            // Values are read by column name, not by position, so the column order of the select
            // does not matter.
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.User_ID = idr.GetString("User_ID");
            model.LoginName = idr.GetString("LoginName");
            model.RealName = idr.GetString("RealName");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(LoginLogInfo model)
        {
            // Keys must be distinct column names, because Hashtable.Add throws if the same key is
            // added twice.
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("User_ID", model.User_ID);
            htb.Add("LoginName", model.LoginName);
            htb.Add("RealName", model.RealName);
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
