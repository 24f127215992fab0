/*
 * Business object for LoginLogInfo records that adds the sync pair. GetList returns one shop's
 * entries changed at or after a timestamp, and InsertOrUpdate inserts unknown IDs and overwrites
 * known ones only with newer copies.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.Business
{
    public class LoginLog : BaseBLL<LoginLogInfo>
    {
        public LoginLog()
        {

        }

        public List<LoginLogInfo> GetList(string shopGuid, DateTime LastUpdated)//查询
        {
            // Shop filter plus an inclusive lower bound on LastUpdated, with the date written in
            // sortable "s" form.
            string condition = string.Format(@"Shop_ID='{0}' and LastUpdated>='{1}' ", SqlEscape(shopGuid), LastUpdated.ToString("s"));
            return Find(condition);
        }

        public void InsertOrUpdate(List<LoginLogInfo> infoList)//插入或更新
        {
            if (infoList != null && infoList.Count > 0)
            {
                foreach (LoginLogInfo info in infoList)
                {
                    LoginLogInfo current = baseDal.FindByID(info.ID);
                    if (current != null)
                    {
                        // Stored 09:00 and incoming 09:30 updates the row; an incoming 09:00 is
                        // ignored.
                        if (current.LastUpdated < info.LastUpdated)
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
