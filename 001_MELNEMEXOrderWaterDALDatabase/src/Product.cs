/*
 * Maps Basic_Product rows to ProductInfo through BaseDAL and adds two lookups by product type.
 * GetAllProductByType builds its own SQL against the inherited table name and sort settings and
 * returns a raw DataTable. GetProductByTypeAndName goes through the inherited Find and returns an
 * entity or null.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///商品
    ///</summary>
    public class Product : BaseDAL<ProductInfo>, IProduct
    {
        #region Instance
        public static Product Instance
        {
            get { return new Product(); }
        }
        #endregion

        #region 构造函数
        public Product()
            : base("Basic_Product", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override ProductInfo DataReaderToEntity(IDataReader dr)
        {
            ProductInfo model = new ProductInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.ProductType = idr.GetString("ProductType");
            model.ProductName = idr.GetString("ProductName");
            model.Specification = idr.GetString("Specification");
            model.Model = idr.GetString("Model");
            model.OfferPrice = idr.GetDecimal("OfferPrice");
            model.AdvisePrive = idr.GetDecimal("AdvisePrive");
            model.SalePrice = idr.GetDecimal("SalePrice");
            model.Manufacture = idr.GetString("Manufacture");
            model.Manufacture_ID = idr.GetString("Manufacture_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        /// <summary>
        /// The keys mirror the columns read in DataReaderToEntity, names spelled exactly as there;
        /// Hashtable.Add throws on a repeated key.
        /// </summary>
        protected override Hashtable GetHashByEntity(ProductInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("ProductType", model.ProductType);
            htb.Add("ProductName", model.ProductName);
            htb.Add("Specification", model.Specification);
            htb.Add("Model", model.Model);
            htb.Add("OfferPrice", model.OfferPrice);
            htb.Add("AdvisePrive", model.AdvisePrive);
            htb.Add("SalePrice", model.SalePrice);
            htb.Add("Manufacture", model.Manufacture);
            htb.Add("Manufacture_ID", model.Manufacture_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        //获取所有商品，按类型排列
        public DataTable GetAllProductByType(string type) 
        {
            // Quotes in the type are doubled and null becomes an empty string, so type a'b is
            // matched as 'a''b'. The ORDER BY uses the inherited SortField and IsDescending, so
            // row order follows whatever sort settings the instance holds at call time.
            string sql = string.Format("Select * From {0} Where ProductType='{1}' ", tableName, (type ?? string.Empty).Replace("'", "''"));
            sql += string.Format(" Order by {0} {1}", SortField,
                     (IsDescending ? "DESC" : "ASC"));
            // Opens the default database from the Enterprise Library configuration rather than
            // going through the base class's query helpers. Tables[0] is the single result set of
            // the query.
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbComm = db.GetSqlStringCommand(sql);
            return db.ExecuteDataSet(dbComm).Tables[0];
        }
        /// <summary>
        /// 根据商品类型和名称，获取单个商品
        /// </summary>
        public ProductInfo GetProductByTypeAndName(string type, string name) 
        {
            string where = string.Format("ProductType = '{0}' And ProductName ='{1}' ", (type ?? string.Empty).Replace("'", "''"), (name ?? string.Empty).Replace("'", "''"));
            // Returns the first match, or null when none exists. If several products share the
            // same type and name, which one comes first depends on Find.
            List<ProductInfo> list = Find(where);
            if (list.Count > 0)
            {
                return list[0];
            }
            else 
            {
                return null;
            }
            
        }
        #endregion

    }
}
