/*
 * Synchronizes manufacturer records. GetList returns rows changed since a given time through the
 * inherited FindByLastUpdated, and InsertOrUpdate merges an incoming list into the table by ID.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives

    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Contract;

    #endregion

    /// <summary>
    /// 业务逻辑类Manufacture 的摘要说明。
    /// </summary>
    public class Manufacture:BaseBLL<ManufactureInfo>  
    {
        #region Constructor

        public Manufacture()
        {
        }
        #endregion Constructor

        public List<ManufactureInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            return FindByLastUpdated(LastUpdated);
        }

        public void InsertOrUpdate(List<ManufactureInfo> infoList)
        { 
            // Null or empty input is ignored.
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    ManufactureInfo info = baseDal.FindByID(item.ID);

                    // When the ID is found, the row is written only if the stored LastUpdated is
                    // earlier than the incoming one, so a stale copy never overwrites newer data;
                    // when it is not found, the item is inserted as is.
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
