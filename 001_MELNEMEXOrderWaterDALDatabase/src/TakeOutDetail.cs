/*
 * Maps rows of Head_TakeOutDetail to TakeOutDetailInfo through BaseDAL; each row carries a
 * TakeOut_ID alongside product, quantity and shop columns. All querying and writing is inherited,
 * and this class only supplies the two column mappings, which name the same eight columns.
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
    ///拿货单明细
    ///</summary>
    public class TakeOutDetail : BaseDAL<TakeOutDetailInfo>, ITakeOutDetail
    {
        #region Instance
        /// <summary>
        /// Each access returns a new instance.
        /// </summary>
        public static TakeOutDetail Instance
        {
            get { return new TakeOutDetail(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Gives BaseDAL the table name and its ID column.
        /// </summary>
        public TakeOutDetail()
            : base("Head_TakeOutDetail", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override TakeOutDetailInfo DataReaderToEntity(IDataReader dr)
        {
            TakeOutDetailInfo model = new TakeOutDetailInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.TakeOut_ID = idr.GetString("TakeOut_ID");
            model.ProductName = idr.GetString("ProductName");
            model.Product_ID = idr.GetString("Product_ID");
            model.Quantity = idr.GetInt32("Quantity");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// Keys must match the column names read in DataReaderToEntity; a duplicate key would make
        /// Hashtable.Add throw.
        /// </summary>
        protected override Hashtable GetHashByEntity(TakeOutDetailInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("TakeOut_ID", model.TakeOut_ID);
            htb.Add("ProductName", model.ProductName);
            htb.Add("Product_ID", model.Product_ID);
            htb.Add("Quantity", model.Quantity);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion
    }
}
