/*
 * Reads customer alarm records changed since a given time and merges a received batch into the
 * local table. Unknown IDs are inserted, and known ones are overwritten only when the incoming
 * copy is newer.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives
    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Contract;
    #endregion

    /// <summary>
    /// 业务逻辑类CustomerAlarm 的摘要说明。
    /// </summary>
    public class CustomerAlarm:BaseBLL<CustomerAlarmInfo>  
    {
        #region Constructor

        public CustomerAlarm()
        {
        }
        #endregion Constructor

        public List<CustomerAlarmInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            return FindByLastUpdated(LastUpdated);      
        }

        public void InsertOrUpdate(List<CustomerAlarmInfo> infoList)
        { 
            // A null or empty list does nothing.
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    CustomerAlarmInfo info = baseDal.FindByID(item.ID);

                    // A stored row is replaced only when its LastUpdated is strictly older: stored
                    // 10:00 against incoming 10:00 leaves it unchanged, while incoming 10:05
                    // overwrites it.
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
