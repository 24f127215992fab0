/*
 * Customer business object on BaseBLL. The lookups pass straight through to the DAL cast to
 * ICustomer. GetList reads a shop's customers changed since a given time. InsertOrUpdate merges a
 * list in, keeping whichever copy has the later LastUpdated.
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
    /// 业务逻辑类Customer 的摘要说明。
    /// </summary>
    public class Customer : BaseBLL<CustomerInfo>
    {
        #region Constructor

        public Customer()
        {
        }

        #endregion Constructor

        #region 扩展方法
        /// <summary>
        /// 获取所有客户编号
        /// </summary>
        /// <returns>客户编号集合</returns>
        public List<string> GetAllCustomerNumber()
        {
            // baseDal must implement ICustomer; otherwise the as cast gives null and the call
            // throws NullReferenceException.
            ICustomer dal = baseDal as ICustomer;
            return dal.GetAllCustomerNumber();
        }

        /// <summary>
        /// 根据客户编号获取客户
        /// </summary>
        /// <param name="number">客户编号</param>
        /// <returns>客户信息，没有则返回null</returns>
        public CustomerInfo GetByCustomerNumber(string number)
        {
            ICustomer dal = baseDal as ICustomer;
            return dal.GetByCustomerNumber(number);
        }

        /// <summary>
        /// 根据电话号码获取本店的客户，没有则返回null
        /// </summary>
        public CustomerInfo GetByTelephone(string shop_ID, string telephone)
        {
            ICustomer dal = baseDal as ICustomer;
            return dal.GetByTelephone(shop_ID, telephone);
        }
        #endregion

        public List<CustomerInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Apostrophes in the shop ID are doubled, so a'b becomes 'a''b', and a null ID becomes
            // an empty string. The time is written in the sortable yyyy-MM-ddTHH:mm:ss form.
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<CustomerInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    CustomerInfo info = baseDal.FindByID(item.ID);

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
                        // Records whose ID isn't found are inserted as given.
                        baseDal.Insert(item);
                    }

                }
            }
            
        }  
    }
}
