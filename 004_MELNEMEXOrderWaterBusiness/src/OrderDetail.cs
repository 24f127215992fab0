/*
 * Supplies the order detail rows of one shop changed since a given time. It also merges order
 * detail rows received from elsewhere, keyed by ID and resolved by LastUpdated.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives

    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Contract;

    #endregion

    /// <summary>
    /// 业务逻辑类OrderDetail 的摘要说明。
    /// </summary>
    public class OrderDetail:BaseBLL<OrderDetailInfo>  
    {
        #region Constructor

        public OrderDetail()
        {
        }
        #endregion Constructor

        public List<OrderDetailInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Shop ID quotes are doubled. The date uses the culture-independent ToString("s") format,
            // and >= includes records changed exactly at LastUpdated.
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<OrderDetailInfo> infoList)
        { 
            // Items are written one by one in list order, so if a call throws midway the earlier
            // items stay written.
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    OrderDetailInfo info = baseDal.FindByID(item.ID);

                    // Example: with a stored LastUpdated of 09:00, an incoming 09:30 leads to
                    // Update, while an incoming 08:00 or 09:00 is skipped without notice.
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
