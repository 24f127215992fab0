/*
 * Synchronizes product type records. Changed rows are read through the inherited
 * FindByLastUpdated, and an incoming list is merged by ID with the later LastUpdated winning.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.Business
{

    /// <summary>
    /// 业务逻辑类ProductType 的摘要说明。
    /// </summary>
    public class ProductType:BaseBLL<ProductTypeInfo>  
    {
        #region Constructor

        public ProductType()
        {
        }

        #endregion Constructor

        public List<ProductTypeInfo> GetList(string shopGuid, System.DateTime LastUpdated)
        {
            return FindByLastUpdated(LastUpdated);  
        }

        public void InsertOrUpdate(List<ProductTypeInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    ProductTypeInfo info = baseDal.FindByID(item.ID);

                    // An unknown ID is inserted, and a known one is updated only when the incoming
                    // LastUpdated is later: stored 08:00 with incoming 08:15 updates, but incoming
                    // 08:00 does not.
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
