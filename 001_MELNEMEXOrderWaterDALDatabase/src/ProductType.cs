/*
 * Stores product categories in Basic_ProductType as ProductTypeInfo entities, relying on BaseDAL
 * for queries and writes. This class supplies only the row-to-entity and entity-to-hashtable
 * mappings, which list the same four columns.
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
    ///商品类别
    ///</summary>
    public class ProductType : BaseDAL<ProductTypeInfo>, IProductType
    {
        #region Instance
        /// <summary>
        /// A new instance is built on every access, so nothing is shared between callers.
        /// </summary>
        public static ProductType Instance
        {
            get { return new ProductType(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Passes the table name and its ID column to BaseDAL.
        /// </summary>
        public ProductType()
            : base("Basic_ProductType", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override ProductTypeInfo DataReaderToEntity(IDataReader dr)
        {
            ProductTypeInfo model = new ProductTypeInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Name = idr.GetString("Name");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// Each key names a column read in DataReaderToEntity; Hashtable.Add throws if one is added
        /// twice.
        /// </summary>
        protected override Hashtable GetHashByEntity(ProductTypeInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Name", model.Name);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}
