/*
 * Business object for TakeOutDetailInfo records that adds the sync pair. GetList returns one
 * shop's rows changed at or after a timestamp, and InsertOrUpdate merges incoming rows by ID,
 * keeping the copy with the later LastUpdated.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.Business
{
    public class TakeOutDetail : BaseBLL<TakeOutDetailInfo>
    {
        public TakeOutDetail()
        {

        }

        public List<TakeOutDetailInfo> GetList(string shopGuid, DateTime LastUpdated)//查询
        {
            // Shop filter plus an inclusive bound on LastUpdated, written in the sortable "s"
            // format.
            string condition = string.Format(@"Shop_ID='{0}' and LastUpdated>='{1}' ", SqlEscape(shopGuid), LastUpdated.ToString("s"));
            return Find(condition);
        }

        public void InsertOrUpdate(List<TakeOutDetailInfo> infoList)//插入或更新
        {
            if (infoList != null && infoList.Count > 0)
            {
                foreach (TakeOutDetailInfo info in infoList)
                {
                    TakeOutDetailInfo current = baseDal.FindByID(info.ID);
                    if (current != null)
                    {
                        // A row is overwritten only by a strictly newer copy; equal timestamps
                        // keep the stored row.
                        if (current.LastUpdated < info.LastUpdated)
                        {
                            baseDal.Update(info, info.ID);
                        }
                    }
                    else
                    {
                        // An ID with no stored row is inserted as received.
                        baseDal.Insert(info);
                    }
                }
            }
        }
    }
}
