/*
 * Business object for products. Two catalog queries delegate to IProduct, and a sync pair reads
 * and merges ProductInfo records. GetList fetches by LastUpdated alone through FindByLastUpdated,
 * so unlike the shop-scoped entities no Shop_ID condition is built.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using System.Data;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.Business
{
    /// <summary>
    /// 类 Product 的摘要说明。
    /// </summary>
    public class Product : BaseBLL<ProductInfo>
    {
       /// <summary>
       /// 默认构造函数
       /// </summary>
        public Product()
        {
        }

        /// <summary>
        /// 获取特定类别的所有产品
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetAllProductByType(string type)
        {
            // Results come back as a DataTable rather than as entity objects.
            IProduct productDAL = baseDal as IProduct;//强制转换成IProduct
            return productDAL.GetAllProductByType(type);
        }
        /// <summary>
        /// 通过产品类型和品名获得产品
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public ProductInfo GetProductByTypeAndName(string type, string name)
        {
            IProduct productDAL = baseDal as IProduct;//强制转换成IProduct
            // Returns one product matching both the type and the name.
            return productDAL.GetProductByTypeAndName(type, name);
        }

        public List<ProductInfo> GetList(string shopGuid, DateTime LastUpdated)//查询
        {
            // Only LastUpdated reaches the query; shopGuid takes no part in it.
            return FindByLastUpdated(LastUpdated);
        }
        public void InsertOrUpdate(List<ProductInfo> infoList)//插入或更新
        {
            if (infoList != null && infoList.Count > 0)
            {
                foreach (ProductInfo info in infoList)
                {
                    ProductInfo current = baseDal.FindByID(info.ID);
                    if (current != null)
                    {
                        // The incoming product replaces the stored one only when its LastUpdated
                        // is strictly later: stored 08:00 against incoming 08:15 updates it.
                        if (current.LastUpdated < info.LastUpdated)
                        {
                            baseDal.Update(info, info.ID);
                        }
                    }
                    else
                    {
                        // A product ID not yet stored is inserted as received.
                        baseDal.Insert(info);
                    }
                }
            }
        }
    }
}
