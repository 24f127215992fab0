/*
 * Business object for ComingCallInfo records that adds the two sync operations. GetList pulls one
 * shop's records changed since a timestamp, and InsertOrUpdate merges incoming records by ID,
 * keeping whichever copy has the later LastUpdated.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.Business
{
    public class ComingCall : BaseBLL<ComingCallInfo>
    {
        public ComingCall()
        {

        }

        public List<ComingCallInfo> GetList(string shopGuid, DateTime LastUpdated)//查询
        {
            // The "s" format writes sortable yyyy-MM-ddTHH:mm:ss text, and >= makes the bound
            // inclusive.
            string condition = string.Format(@"Shop_ID='{0}' and LastUpdated>='{1}' ",SqlEscape(shopGuid), LastUpdated.ToString("s"));
            return Find(condition);
        }

        public void InsertOrUpdate(List<ComingCallInfo> infoList)//插入或更新
        {
            if (infoList != null && infoList.Count > 0)
            {
                foreach (ComingCallInfo info in infoList)
                {
                    ComingCallInfo current = baseDal.FindByID(info.ID);
                    if (current != null)
                    {
                        // Only a strictly newer copy wins: stored 10:00 against incoming 10:05
                        // updates, while an equal or older copy is skipped.
                        if (current.LastUpdated < info.LastUpdated)
                        {
                            baseDal.Update(info,info.ID);
                        }
                    }
                    else
                    {
                        // An ID not yet stored is inserted as received.
                        baseDal.Insert(info);
                    }
                }
            }
        }
    }
}
