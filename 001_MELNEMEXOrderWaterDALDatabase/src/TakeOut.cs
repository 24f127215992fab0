/*
 * Maps rows of the Head_TakeOut table, keyed by ID, to TakeOutInfo objects and back, as the
 * overrides of BaseDAL<TakeOutInfo>. Both directions use the same six columns, so each field read
 * from a row is also written back under its own column name.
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
    ///拿货单
    ///</summary>
    public class TakeOut : BaseDAL<TakeOutInfo>, ITakeOut
    {
        #region Instance
        /// <summary>
        /// Each read builds a fresh instance, so no state is shared between callers.
        /// </summary>
        public static TakeOut Instance
        {
            get { return new TakeOut(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Hands the table name and the key column to BaseDAL.
        /// </summary>
        public TakeOut()
            : base("Head_TakeOut", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Reads the reader's current row only, so the caller must have advanced the reader first.
        /// </summary>
        protected override TakeOutInfo DataReaderToEntity(IDataReader dr)
        {
            TakeOutInfo model = new TakeOutInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.CreateDate = idr.GetDateTime("CreateDate");
            model.Operator = idr.GetString("Operator");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// Column names must match those read above; a repeated key would make Hashtable.Add throw.
        /// </summary>
        protected override Hashtable GetHashByEntity(TakeOutInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("CreateDate", model.CreateDate);
            htb.Add("Operator", model.Operator);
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
