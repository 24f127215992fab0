/*
 * Synchronizes system messages. GetList returns messages changed since a given time via the
 * inherited FindByLastUpdated, and InsertOrUpdate merges incoming messages by ID.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives
    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.OrderWater.IDAL;
    #endregion

    /// <summary>
    /// 业务逻辑类SystemMessage 的摘要说明。
    /// </summary>
    public class SystemMessage:BaseBLL<SystemMessageInfo>  
    {
        #region Constructor

        public SystemMessage()
        {
        }
        #endregion Constructor
        public List<SystemMessageInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            return FindByLastUpdated(LastUpdated);      
        }

        public void InsertOrUpdate(List<SystemMessageInfo> infoList)
        { 
            // A null or empty list is ignored.
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    SystemMessageInfo info = baseDal.FindByID(item.ID);

                    // A known message is rewritten only when the incoming copy has a later
                    // LastUpdated, and an unknown ID is inserted: stored 12:00 against incoming
                    // 12:01 updates, while 11:59 is skipped.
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
