/*
 * Maps rows of the Basic_SystemMessage table, keyed by ID, to SystemMessageInfo objects and back,
 * as the overrides of BaseDAL<SystemMessageInfo>. The reader mapping and the hashtable mapping use
 * the same four columns: ID, Title, Content and LastUpdated.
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
    ///系统消息
    ///</summary>
    public class SystemMessage : BaseDAL<SystemMessageInfo>, ISystemMessage
    {
        #region Instance
        /// <summary>
        /// Creates a new instance on every read, so nothing is shared between callers.
        /// </summary>
        public static SystemMessage Instance
        {
            get { return new SystemMessage(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Table name and key column for BaseDAL.
        /// </summary>
        public SystemMessage()
            : base("Basic_SystemMessage", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Reads only the current row, so the reader must already be positioned on a row.
        /// </summary>
        protected override SystemMessageInfo DataReaderToEntity(IDataReader dr)
        {
            SystemMessageInfo model = new SystemMessageInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Title = idr.GetString("Title");
            model.Content = idr.GetString("Content");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// Keys are the column names; Hashtable.Add throws if a key is added twice.
        /// </summary>
        protected override Hashtable GetHashByEntity(SystemMessageInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Title", model.Title);
            htb.Add("Content", model.Content);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}
