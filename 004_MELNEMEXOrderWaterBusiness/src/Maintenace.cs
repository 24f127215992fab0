namespace MELNEMEX.OrderWater.Business
{
    #region UsingDirectives

    using System;
    using System.Collections.Generic;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.OrderWater.IDAL;

    #endregion

    /// <summary>
    /// 业务逻辑类Maintenace 的摘要说明。
    /// </summary>
    public class Maintenace : BaseBLL<MaintenaceInfo>
    {
        #region Constructor

        public Maintenace()
        {
        }

        #endregion Constructor

        /// <summary>
        /// 根据客户编号获取维护记录信息
        /// </summary>
        /// <param name="number">客户编号</param>
        /// <returns>返回指定客户的维护记录信息</returns>
        public List<MaintenaceInfo> GetByCustomerNumber(string number)
        {
            IMaintenace idal = this.baseDal as IMaintenace;
            // Lookup by customer number is left entirely to the data layer.
            return idal.GetByCustomerNumber(number);
        }

        public List<MaintenaceInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Maintenance records of one shop changed on or after LastUpdated. Quotes in the shop
            // ID are doubled, and the date text does not depend on the culture.
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        /// <summary>
        /// Merge rule: an unknown ID is inserted, and a known one is replaced only when the
        /// incoming copy is strictly newer. Equal times keep the local row, and a null or empty
        /// list does nothing.
        /// </summary>
        public void InsertOrUpdate(List<MaintenaceInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    MaintenaceInfo info = baseDal.FindByID(item.ID);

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
