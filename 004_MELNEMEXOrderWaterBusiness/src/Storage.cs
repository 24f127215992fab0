/*
 * Records goods receipts. SaveStorage writes a receipt's detail rows, then the receipt header,
 * then raises or creates the matching stock row for each product, all inside one database
 * transaction. GetStorageDetail reads a receipt's lines back by its ID, and GetAll passes shop
 * queries to the IStorage data layer. GetList and InsertOrUpdate exchange changed receipt headers
 * by LastUpdated.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Data.Common;
    using System.Data.SqlClient;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.IDAL;
    using MELNEMEX.Pager.Entity;
    #endregion

    /// <summary>
    /// 业务逻辑类Storage 的摘要说明。
    /// </summary>
    public class Storage:BaseBLL<StorageInfo>  
    {
        #region Constructor

        public Storage()
        {
        }
        #endregion Constructor

        public bool SaveStorage(StorageInfo storageInfo, List<StorageDetailInfo> detailList)
        {
            bool result = false;
            // baseDal has to implement IStorage, otherwise sdal is null and the header insert
            // throws.
            IStorage sdal = baseDal as IStorage;
            // The detail rows, the header and the stock updates all go through this transaction.
            DbTransaction trans = DBHelper.CreateTransaction();
            try
            {
                // Stock and detail rows are written through DALDatabase objects created here, and
                // each call receives trans.
                IStock stockDal = new MELNEMEX.OrderWater.DALDatabase.Stock();
                IStorageDetail sdDal = new MELNEMEX.OrderWater.DALDatabase.StorageDetail();
                // A null detailList throws here. That exception leaves through the outer try
                // without passing the catch, so it is not logged, and the transaction is only
                // disposed.
                foreach (StorageDetailInfo item in detailList)
                {
                    //入库明细
                    item.Storage_ID = storageInfo.ID;
                    // Each line is tied to the header's ID before it is inserted, so
                    // storageInfo.ID must already hold the receipt ID when the method is called.
                    sdDal.Insert(item, trans);
                }
                //入库
                sdal.Insert(storageInfo, trans);

                //进仓库
                try
                {
                    // The commit comes after the stock changes. If a stock update throws, the
                    // receipt and the stock changes made so far are rolled back together.
                    foreach (StorageDetailInfo item in detailList)
                    {
                        item.Storage_ID = storageInfo.ID;
                        //增加仓库记录
                        string where = string.Format("Shop_ID='{0}' AND Product_ID='{1}' ", (storageInfo.Shop_ID ?? string.Empty).Replace("'", "''"), (item.Product_ID ?? string.Empty).Replace("'", "''"));
                        // Stock rows are matched on the receipt's Shop_ID and the line's
                        // Product_ID, with quotes doubled.
                        bool bResult = stockDal.IsExistRecord(where, trans);
                        StockInfo info = null;
                        if (bResult == true)
                        {
                            List<StockInfo> ss = stockDal.Find(where, trans);
                            // If the existence check succeeds but Find returns no rows, the line
                            // changes no stock.
                            if (ss.Count > 0)
                            {
                                info = ss[0];
                                info.LastUpdated = DateTime.Now;
                                // Example: stock 10 and a line of 4 give 14. The money fields add
                                // the line's SaleMoney and StockMoney totals directly, not price
                                // times quantity.
                                info.StockAmount = info.StockAmount + item.Quantity;
                                info.SaleMoney = info.SaleMoney + item.SaleMoney;
                                info.StockMoney = info.StockMoney + item.StockMoney;
                                stockDal.Update(info, info.ID, trans);
                            }
                        }
                        else
                        {
                            // A product not yet in this shop's stock gets a new row with a fresh
                            // GUID and the line's amounts.
                            info = new StockInfo();
                            info.ID = Guid.NewGuid().ToString();
                            info.LastUpdated = DateTime.Now;
                            info.Product_ID = item.Product_ID;
                            info.ProductName = item.ProductName;
                            info.StockAmount = item.Quantity;
                            info.SaleMoney = item.SaleMoney;
                            info.StockMoney = item.StockMoney;
                            info.Shop_ID = storageInfo.Shop_ID;
                            stockDal.Insert(info, trans);
                        }
                    }
                    trans.Commit();

                    // result is set only after a successful commit.
                    result = true;
                }
                catch (Exception ex)
                {
                    // With a transaction present, the failure is rolled back, logged and rethrown;
                    // if trans were null, the exception would be swallowed and the method would
                    // return false.
                    if (trans != null)
                    {
                        trans.Rollback();
                        LogHelper.Error(ex);
                        throw;
                    }
                }
            }
            finally
            {
                // Dispose runs on every path: after a commit, after a rollback, and when an
                // earlier insert threw.
                if (trans != null) trans.Dispose();
            }
            return result;
        }        
        /// <summary>
        /// 获取入库详情表的数据内容
        /// </summary>
        /// <param name="Storage_ID">入库单ID</param>
        /// <returns>入库详情数据</returns>
        public List<StorageDetailInfo> GetStorageDetail(string Storage_ID)
        {
            IStorageDetail sdDal = new MELNEMEX.OrderWater.DALDatabase.StorageDetail();
            // A null Storage_ID becomes an empty string, and single quotes are doubled.
            return sdDal.Find(string.Format("Storage_ID='{0}'", (Storage_ID ?? string.Empty).Replace("'", "''")));
        }

        #region 扩展方法
        /// <summary>
        /// 获取店铺记录
        /// </summary>
        /// <returns>记录表</returns>
        public List<StorageInfo> GetAll(string shop_ID)
        {
            // GetAll in both forms depends on baseDal implementing IStorage.
            IStorage dal = baseDal as IStorage;
            return dal.GetAll(shop_ID);
        }

        /// <summary>
        /// 获取记录集合
        /// </summary>
        /// <param name="shop_ID">店铺ID</param>
        /// <returns>记录集</returns>
        public List<StorageInfo> GetAll(string shop_ID, PagerInfo info)
        {
            IStorage dal = baseDal as IStorage;
            return dal.GetAll(shop_ID, info);
        }
        #endregion
        #region 增量提交扩展
        public List<StorageInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Receipts of one shop changed since LastUpdated. The date text comes from the
            // culture-independent ToString("s").
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<StorageInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    StorageInfo info = baseDal.FindByID(item.ID);

                    // Incoming receipt headers update local ones only when strictly newer, and
                    // only the header table is touched here, not detail or stock rows.
                    if(info != null)
                    {
                        //修改
                        if (info.LastUpdated < item.LastUpdated)
                        {
                            baseDal.Update(item, item.ID);
                        }
                    }
                    else
                    {
                        baseDal.Insert(item);
                    }

                }
            }
            
        }    
        #endregion
    }
}
