/*
 * Exchanges a shop's take-out records by change time. GetList selects the shop's rows with
 * LastUpdated at or after a given moment, and InsertOrUpdate merges a received list into the table
 * by ID.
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
    /// 业务逻辑类TakeOut 的摘要说明。
    /// </summary>
    public class TakeOut:BaseBLL<TakeOutInfo>  
    {
        #region Constructor

        public TakeOut()
        {
        }
        #endregion Constructor

        public List<TakeOutInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Take-out records of one shop changed since LastUpdated. Quotes in the ID are
            // doubled, and the date format does not follow the culture.
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<TakeOutInfo> infoList)
        { 
            // Null or empty input writes nothing; otherwise items are handled in list order, each
            // looked up by ID before it is written.
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    TakeOutInfo info = baseDal.FindByID(item.ID);

                    // Update requires a strictly later incoming LastUpdated, so a stored row and
                    // an incoming copy with the same time are left alone; a missing ID means
                    // insert.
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
