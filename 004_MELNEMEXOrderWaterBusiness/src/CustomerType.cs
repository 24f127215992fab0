/*
 * Looks up the discount for a customer type and synchronizes customer type records. It returns
 * rows changed since a time and merges an incoming list by ID, with the newer LastUpdated winning.
 */
using System.Collections.Generic;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;


namespace MELNEMEX.OrderWater.Business
{
    /// <summary>
    /// 业务逻辑类CustomerType 的摘要说明。
    /// </summary>
    public class CustomerType:BaseBLL<CustomerTypeInfo>
    {
        #region Constructor

        public CustomerType()
        {
        }

        #endregion Constructor

        public double GetDiscount(string customerType)
        {
            // baseDal has to implement ICustomerType; if it does not, the cast gives null and the
            // call throws.
            var icustomerType = baseDal as ICustomerType;
            return icustomerType.GetDiscount(customerType);
        }

        public List<CustomerTypeInfo> GetList(string shopGuid, System.DateTime LastUpdated)
        {
            return FindByLastUpdated(LastUpdated);      
        }

        public void InsertOrUpdate(List<CustomerTypeInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    CustomerTypeInfo info = baseDal.FindByID(item.ID);

                    // Existing rows are overwritten only by a strictly newer copy, and a row with
                    // an unknown ID is inserted, so a second item with the same ID in one list is
                    // then treated as an update.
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
