/*
 * Serves and applies incremental changes of other income records for one shop. GetList selects
 * rows changed since a time, and InsertOrUpdate inserts unseen IDs and updates seen ones when the
 * incoming copy carries a later LastUpdated.
 */
namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives

    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Contract;

    #endregion

    /// <summary>
    /// 业务逻辑类OtherIncome 的摘要说明。
    /// </summary>
    public class OtherIncome:BaseBLL<OtherIncomeInfo>  
    {
        #region Constructor

        public OtherIncome()
        {
        }
        #endregion Constructor

        public List<OtherIncomeInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // The shop ID is quote-escaped; LastUpdated goes in as culture-independent text and is
            // compared with >=.
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<OtherIncomeInfo> infoList)
        { 
            // A null or empty list does nothing, and the method reports nothing back about which
            // items were written or skipped.
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    OtherIncomeInfo info = baseDal.FindByID(item.ID);

                    // Only a strictly later incoming LastUpdated replaces the stored row; equal or
                    // earlier copies are dropped.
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
