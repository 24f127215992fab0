/*
 * Business logic for customer areas: reads them by change time and merges incoming ones by ID, so
 * only newer copies replace stored rows.
 */
using System;
using System.Collections.Generic;

using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.Business
{
    public class CustomerArea : BaseBLL<CustomerAreaInfo>
    {
        public CustomerArea()
        { }

        /// <summary>
        /// Rows come straight from the inherited FindByLastUpdated, called with the given time.
        /// </summary>
        public List<CustomerAreaInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            return FindByLastUpdated(LastUpdated);
        }

        /// <summary>
        /// Each record is looked up by ID. Missing ones are inserted, and stored ones are updated
        /// only when their LastUpdated is earlier than the incoming one; a null or empty list is
        /// ignored.
        /// </summary>
        public void InsertOrUpdate(List<CustomerAreaInfo> infoList)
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
