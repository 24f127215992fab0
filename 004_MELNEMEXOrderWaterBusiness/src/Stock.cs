/*
 * Keeps stock rows per shop and product, each holding the amount on hand plus running stock money
 * and sale money. Order detail rows drive reductions, product prices drive returns to stock, and
 * two checks scan a shop's rows against their low and high warning limits. GetList and
 * InsertOrUpdate exchange changed stock rows by ID and LastUpdated. Each change is a separate
 * Update call on one row.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives

    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.OrderWater.IDAL;
    using MELNEMEX.Pager.Entity;

    #endregion

    /// <summary>
    /// 业务逻辑类Stock 的摘要说明。
    /// </summary>
    public class Stock : BaseBLL<StockInfo>
    {
        #region Constructor

        public Stock()
        {
        }

        #endregion Constructor

        #region 扩展方法
        /// <summary>
        /// 获取店铺记录
        /// </summary>
        /// <returns>记录表</returns>
        public List<StockInfo> GetAll(string shop_ID)
        {
            // Both GetAll overloads require baseDal to implement IStock; the second one passes the
            // paging information through.
            IStock dal = baseDal as IStock;
            return dal.GetAll(shop_ID);
        }

        /// <summary>
        /// 获取记录集合
        /// </summary>
        /// <param name="shop_ID">店铺ID</param>
        /// <returns>记录集</returns>
        public List<StockInfo> GetAll(string shop_ID, PagerInfo info)
        {
            IStock dal = baseDal as IStock;
            return dal.GetAll(shop_ID, info);
        }
        #endregion

        /// <summary>
        /// 检查是否有库存过低告警
        /// </summary>
        /// <returns>进行库存告警返回true,否则返回false</returns>
        public bool CheckStockLowWarning(string shopID)
        {
            bool bResult = false;
            string where = string.Format("Shop_ID='{0}' ", (shopID ?? string.Empty).Replace("'", "''"));
            IStock dal = baseDal as IStock;
            List<StockInfo> sl = dal.Find(where);
            // The loop does not stop at the first hit, so the result is true when any row of the
            // shop is at or below its limit, and false for a shop with no rows.
            foreach (StockInfo item in sl)
            {
                // A negative LowWarning turns the check off for that row, and with LowWarning 10
                // an amount of 10 already warns.
                if (item.LowWarning >=0 && item.StockAmount <= item.LowWarning)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 检查是否有库存过高告警
        /// </summary>
        /// <returns>进行库存告警返回true,否则返回false</returns>
        public bool CheckStockHighWarning(string shopID)
        {
            bool bResult = false;
            string where = string.Format("Shop_ID='{0}' ", (shopID ?? string.Empty).Replace("'", "''"));
            IStock dal = baseDal as IStock;
            List<StockInfo> sl = dal.Find(where);
            foreach (StockInfo item in sl)
            {
                // Here a limit of 0 or less turns the check off, unlike the low check where 0 is
                // active; with HighWarning 100, an amount of 100 warns.
                if (item.HighWarning >0 && item.StockAmount >= item.HighWarning)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 根据订单减少库存
        /// </summary>
        /// <param name="orderNumber">订单号</param>
        /// <param name="shop_ID">店铺ID</param>
        /// <returns>返回true</returns>
        public bool ReduceStockByOrder(string orderNumber,string shop_ID)
        {
            string where = string.Format("OrderNumber = '{0}' and Shop_ID ='{1}' ", (orderNumber ?? string.Empty).Replace("'", "''"), (shop_ID ?? string.Empty).Replace("'", "''"));
            // The order details are read through a DALDatabase.OrderDetail created here, not
            // through baseDal.
            IOrderDetail orderDeialDal = new MELNEMEX.OrderWater.DALDatabase.OrderDetail();
            List<OrderDetailInfo> l = orderDeialDal.Find(where);
            foreach (OrderDetailInfo item in l)
            {
                //减库存
                where = string.Format("Shop_ID='{0}' AND Product_ID='{1}' ", (item.Shop_ID ?? string.Empty).Replace("'", "''"), (item.Product_ID ?? string.Empty).Replace("'", "''"));
                // A product with no stock row in this shop is skipped without error.
                StockInfo sdinfo = this.baseDal.FindSingle(where);
                if (sdinfo != null)
                {
                    // Example: stock 8, quantity 3, sale price 10 and offer price 6 give an amount
                    // of 5, with SaleMoney down by 30 and StockMoney down by 18.
                    int curAmount = sdinfo.StockAmount - item.Quantity;
                    if (curAmount > 0)
                    {
                        sdinfo.StockAmount = curAmount;
                        sdinfo.SaleMoney = sdinfo.SaleMoney - (item.SalePrice * item.Quantity);
                        sdinfo.StockMoney = sdinfo.StockMoney - (item.OfferPrice * item.Quantity);
                    }
                    else
                    {
                        // When the order takes the amount to zero or below, the amount and both
                        // money totals are set to 0, so selling exactly 5 out of 5 also clears the
                        // money totals.
                        sdinfo.StockAmount = 0;
                        sdinfo.SaleMoney = 0;
                        sdinfo.StockMoney = 0;
                    }
                    sdinfo.LastUpdated = System.DateTime.Now;
                    this.baseDal.Update(sdinfo, sdinfo.ID);
                }
            }

            // Returns true even when no detail rows or stock rows matched.
            return true;
        }

        /// <summary>
        /// 把商品退回库存
        /// </summary>
        /// <param name="productID">商品ID</param>
        /// <param name="quantity">数量</param>
        /// <param name="shop_ID">店铺ID</param>
        /// <returns>返回true,成功,否则失败</returns>
        public bool BringBackToStock(string productID, int quantity, string shop_ID)
        {
            bool bResult = false;
            //修改库存
            MELNEMEX.OrderWater.DALDatabase.Product iProduct = new MELNEMEX.OrderWater.DALDatabase.Product();
            // Money is added at the product's current OfferPrice and SalePrice, not at the prices
            // on the original order.
            ProductInfo pInfo = iProduct.FindByID(productID);
            string where = string.Format("Shop_ID='{0}' AND Product_ID='{1}' ", (shop_ID ?? string.Empty).Replace("'", "''"), (productID ?? string.Empty).Replace("'", "''"));
            StockInfo sdinfo = this.baseDal.FindSingle(where);
            // A missing product or a missing stock row leaves the stock as it is and returns
            // false.
            if (sdinfo != null && pInfo!=null)
            {
                sdinfo.StockAmount = sdinfo.StockAmount + quantity;
                // Example: returning 2 units with OfferPrice 6 and SalePrice 10 adds 12 to
                // StockMoney and 20 to SaleMoney; a negative quantity subtracts instead.
                sdinfo.StockMoney = sdinfo.StockMoney + (quantity * pInfo.OfferPrice);
                sdinfo.SaleMoney = sdinfo.SaleMoney + (quantity * pInfo.SalePrice);
                sdinfo.LastUpdated = System.DateTime.Now;
                bResult = this.baseDal.Update(sdinfo, sdinfo.ID);
            }
            return bResult;
        }

        public List<StockInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // The date goes into the SQL through DateTime.ToString("s"), so its format does not
            // depend on the current culture.
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<StockInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    StockInfo info = baseDal.FindByID(item.ID);

                    // Incoming stock rows replace local ones only with a strictly later
                    // LastUpdated, so local changes from ReduceStockByOrder or BringBackToStock,
                    // which stamp DateTime.Now, win over older incoming copies.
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
      
    }
}
