/*
 * Business logic for income records: GetList reads one shop's records changed since a given time
 * through the inherited Find, and InsertOrUpdate merges incoming records into the store by ID and
 * LastUpdated.
 */
using System;
using System.Collections.Generic;

using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.Business
{
    public class BizIncome : BaseBLL<BizIncomeInfo>
    {
        public BizIncome()
        { }

        public List<BizIncomeInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Single quotes in the shop ID are doubled; a null shopGuid matches Shop_ID=''. The
            // date is written in the culture-independent sortable format.
            string strWhere = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? "").Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(strWhere);
        }

        /// <summary>
        /// A null or empty list does nothing. An unknown ID is inserted, and a known one is
        /// overwritten only when the incoming LastUpdated is later: stored 10:00 with incoming
        /// 10:05 updates, while equal times leave the row as it is.
        /// </summary>
        public void InsertOrUpdate(List<BizIncomeInfo> infoList)
        {
            if (infoList != null && infoList.Count > 0)
            {
                foreach (var info in infoList)
                {
                    var dbInfo = baseDal.FindByID(info.ID);
                    if (dbInfo != null)
                    {
                        if (dbInfo.LastUpdated < info.LastUpdated)
                        {
                            baseDal.Update(info, info.ID);
                        }
                    }
                    else
                    {
                        baseDal.Insert(info);
                    }
                }
            }
        }
    }
}
