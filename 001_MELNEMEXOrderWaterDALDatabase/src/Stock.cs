/*
 * Maps rows of All_Stock to StockInfo objects and back. Each row records a product, the quantity
 * on hand, stock and sale money, and low and high warning levels. It also exposes per-shop
 * listing: both GetAll overloads hand off to FindByShop from the base class, the first with no
 * pager and the second with the caller's PagerInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///库存
    ///</summary>
    public class Stock : BaseDAL<StockInfo>, IStock
    {
        #region Instance
        public static Stock Instance
        {
            // A new object per access, so no state carries between callers.
            get { return new Stock(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// No SortField is set, so per-shop lists use the base class's ordering.
        /// </summary>
        public Stock()
            : base("All_Stock", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override StockInfo DataReaderToEntity(IDataReader dr)
        {
            StockInfo model = new StockInfo();
            // Values are looked up by name. StockAmount, LowWarning and HighWarning are read as
            // Int32, and StockMoney and SaleMoney as decimal.
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.ProductName = idr.GetString("ProductName");
            model.Product_ID = idr.GetString("Product_ID");
            model.StockAmount = idr.GetInt32("StockAmount");
            model.StockMoney = idr.GetDecimal("StockMoney");
            model.SaleMoney = idr.GetDecimal("SaleMoney");
            model.LowWarning = idr.GetInt32("LowWarning");
            model.HighWarning = idr.GetInt32("HighWarning");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(StockInfo model)
        {
            // The keys must stay in step with the eleven columns read in DataReaderToEntity; a
            // repeated key would make Hashtable.Add throw.
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("ProductName", model.ProductName);
            htb.Add("Product_ID", model.Product_ID);
            htb.Add("StockAmount", model.StockAmount);
            htb.Add("StockMoney", model.StockMoney);
            htb.Add("SaleMoney", model.SaleMoney);
            htb.Add("LowWarning", model.LowWarning);
            htb.Add("HighWarning", model.HighWarning);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        /// <summary>
        /// 获取店铺的全部记录
        /// </summary>
        public List<StockInfo> GetAll(string shop_ID)
        {
            // Null is passed where the paged overload passes its PagerInfo, so no pager is
            // supplied.
            return FindByShop(shop_ID, null);
        }
        /// <summary>
        /// 分页获取店铺的记录，并把店铺的总记录数写入 info.RecordCount
        /// </summary>
        public List<StockInfo> GetAll(string shop_ID, PagerInfo info)
        {
            // Both overloads share FindByShop, so the shop filter is the same with and without
            // paging.
            return FindByShop(shop_ID, info);
        }
        #endregion
    }
}
