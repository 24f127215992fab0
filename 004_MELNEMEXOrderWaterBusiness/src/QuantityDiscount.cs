/*
 * Business logic for quantity discounts: a discount lookup by quantity and product, and a merge of
 * incoming records keyed by ID.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.IDAL;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.Business
{
    public class QuantityDiscount : BaseBLL<QuantityDiscountInfo>
    {
        public QuantityDiscount()
        { }

        public double GetDiscount(int quantity, string productID)
        {
            // baseDal must also implement IQuantityDiscount; otherwise the as-cast gives null and
            // the call below throws NullReferenceException.
            IQuantityDiscount dal = baseDal as IQuantityDiscount;
            return dal.GetDiscount(quantity, productID);
        }

        /// <summary>
        /// Merges by ID: unknown records are inserted, and known ones are overwritten only when the
        /// incoming LastUpdated is later. Null or empty lists are ignored.
        /// </summary>
        public void InsertOrUpdate(List<QuantityDiscountInfo> infoList)
        { 
            if(infoList != null && infoList.Count > 0)
            { 
                foreach(var info in infoList)
                { 
                    var dbInfo = baseDal.FindByID(info.ID);
                    if(dbInfo != null)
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
