/*
 * Returns the records the IYouhui data layer reports through GetValidedYouhui, and synchronizes
 * Youhui records. Changed rows come from the inherited FindByLastUpdated, and an incoming list is
 * merged by ID with the later LastUpdated winning.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.Business
{
    /// <summary>
    /// 业务逻辑类Youhui 的摘要说明。
    /// </summary>
    public class Youhui:BaseBLL<YouhuiInfo>  
    {
        #region Constructor

        public Youhui()
        {
        }
        #endregion Constructor

        /// <summary>
        /// 获取有效的优惠活动
        /// </summary>
        /// <returns>有效的优惠活动集合</returns>
        public List<YouhuiInfo> GetValidedYouhui()
        {
            // baseDal must implement IYouhui, otherwise the cast yields null and the call throws.
            IYouhui idal = baseDal as IYouhui;
            return idal.GetValidedYouhui();
        }

        public List<YouhuiInfo> GetList(string shopGuid, System.DateTime LastUpdated)
        {
            return FindByLastUpdated(LastUpdated);            
        }

        public void InsertOrUpdate(List<YouhuiInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    YouhuiInfo info = baseDal.FindByID(item.ID);

                    // A known record is replaced only by a strictly newer copy, for example stored
                    // 14:00 and incoming 14:30, while unknown IDs are inserted.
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
