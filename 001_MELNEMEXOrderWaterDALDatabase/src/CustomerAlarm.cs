/*
 * Maps Basic_CustomerAlarm rows to CustomerAlarmInfo, holding two integer settings and a note, and
 * leaves all SQL to BaseDAL.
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
    ///预警信息管理
    ///</summary>
    public class CustomerAlarm : BaseDAL<CustomerAlarmInfo>, ICustomerAlarm
    {
        #region Instance
        /// <summary>
        /// Each access builds a new instance.
        /// </summary>
        public static CustomerAlarm Instance
        {
            get { return new CustomerAlarm(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// ID is the key and the default sort column, in descending order.
        /// </summary>
        public CustomerAlarm()
            : base("Basic_CustomerAlarm", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// AlarmDays and AlarmLeftTikets are read with GetInt32, so those columns must hold integer
        /// values.
        /// </summary>
        protected override CustomerAlarmInfo DataReaderToEntity(IDataReader dr)
        {
            CustomerAlarmInfo model = new CustomerAlarmInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.AlarmDays = idr.GetInt32("AlarmDays");
            model.AlarmLeftTikets = idr.GetInt32("AlarmLeftTikets");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys match the columns read above, so a read-then-update round trip writes back all
        /// five fields.
        /// </summary>
        protected override Hashtable GetHashByEntity(CustomerAlarmInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("AlarmDays", model.AlarmDays);
            htb.Add("AlarmLeftTikets", model.AlarmLeftTikets);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}
