/*
 * Maps rows of Head_Storage to StorageInfo objects and back. Each row is a header with a
 * CreateDate, an operator, a shop and a note. It lists rows per shop through FindByShop from the
 * base class, with or without a PagerInfo. The constructor sets LastUpdated as the inherited sort
 * field.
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
    ///调拨入库单
    ///</summary>
    public class Storage : BaseDAL<StorageInfo>, IStorage
    {
        #region Instance
        public static Storage Instance
        {
            // Each access builds a new Storage, so SortField and other inherited state are not
            // shared.
            get { return new Storage(); }
        }
        #endregion

        #region 构造函数
        public Storage()
            : base("Head_Storage", "ID")
        {
            // Lists show the newest records first (descending is the default).
            SortField = "LastUpdated";
        }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override StorageInfo DataReaderToEntity(IDataReader dr)
        {
            StorageInfo model = new StorageInfo();
            // The six columns are read by name, and CreateDate and LastUpdated come back as two
            // separate dates.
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
        protected override Hashtable GetHashByEntity(StorageInfo model)
        {
            // The six keys mirror the columns read above, so a new column must be added in both
            // methods.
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
        /// <summary>
        /// 获取店铺的全部记录
        /// </summary>
        public List<StorageInfo> GetAll(string shop_ID)
        {
            // Null is passed in place of a PagerInfo, so FindByShop gets no pager.
            return FindByShop(shop_ID, null);
        }
        /// <summary>
        /// 分页获取店铺的记录，并把店铺的总记录数写入 info.RecordCount
        /// </summary>
        public List<StorageInfo> GetAll(string shop_ID, PagerInfo info)
        {
            // The caller's PagerInfo is handed straight to FindByShop, and the shop filter is the
            // same as in the unpaged overload.
            return FindByShop(shop_ID, info);
        }
        #endregion
    }
}
