/*
 * Maps rows of the Head_StorageDetail table, keyed by the ID column, to StorageDetailInfo objects
 * and back, as the overrides of BaseDAL<StorageDetailInfo>. DataReaderToEntity builds an entity
 * from the reader's current row, and GetHashByEntity builds a column-name-to-value table from an
 * entity. Both use the same ten column names, so a value written through one comes back through
 * the other under the same key.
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
    ///调拨入库单明细
    ///</summary>
    public class StorageDetail : BaseDAL<StorageDetailInfo>, IStorageDetail
    {
        #region Instance
        /// <summary>
        /// Each read creates a new StorageDetail, so callers never share an instance through this
        /// property.
        /// </summary>
        public static StorageDetail Instance
        {
            get { return new StorageDetail(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Hands the table name and its key column to BaseDAL.
        /// </summary>
        public StorageDetail()
            : base("Head_StorageDetail", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        /// <summary>
        /// Reads only the reader's current row, so the caller must already have moved onto a row
        /// (Read returned true).
        /// </summary>
        protected override StorageDetailInfo DataReaderToEntity(IDataReader dr)
        {
            StorageDetailInfo model = new StorageDetailInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Storage_ID = idr.GetString("Storage_ID");
            model.ProductType = idr.GetString("ProductType");
            model.ProductName = idr.GetString("ProductName");
            model.Product_ID = idr.GetString("Product_ID");
            // Quantity is read as an integer, and the two money columns as decimals.
            model.Quantity = idr.GetInt32("Quantity");
            model.StockMoney = idr.GetDecimal("StockMoney");
            model.SaleMoney = idr.GetDecimal("SaleMoney");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys must match the column names read above, and each key appears once, because
        /// Hashtable.Add throws on a duplicate key.
        /// </summary>
        protected override Hashtable GetHashByEntity(StorageDetailInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Storage_ID", model.Storage_ID);
            htb.Add("ProductType", model.ProductType);
            htb.Add("ProductName", model.ProductName);
            htb.Add("Product_ID", model.Product_ID);
            htb.Add("Quantity", model.Quantity);
            htb.Add("StockMoney", model.StockMoney);
            htb.Add("SaleMoney", model.SaleMoney);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}
