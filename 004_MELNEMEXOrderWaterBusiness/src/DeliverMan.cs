/*
 * Looks up a delivery person's display color by name and synchronizes delivery person records.
 * GetList builds a filter on the shop and the change time. InsertOrUpdate writes each incoming
 * record by ID, inserting new ones and replacing stored ones that are older.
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
    /// 业务逻辑类DeliverMan 的摘要说明。
    /// </summary>
    public class DeliverMan : BaseBLL<DeliverManInfo>
    {
        #region Constructor

        public DeliverMan()
        {
        }
        #endregion Constructor

        /// <summary>
        /// 获取配送员的显示颜色
        /// </summary>
        /// <param name="deliverMan">送货员姓名</param>
        /// <returns>颜色编码值,找不到时返回空字符串,格式为: #CCCCCC</returns>
        public string GetDeliverManColor(string deliverMan)
        {
            string result = string.Empty;
            // Single quotes in the name are doubled so the value stays inside the SQL literal, and
            // a null name becomes an empty string and matches Name=''.
            string where = string.Format("Name='{0}' ", (deliverMan ?? string.Empty).Replace("'", "''"));
            List<DeliverManInfo> dmi = this.baseDal.Find(where);
            if (dmi.Count > 0)
            {
                // When several people share the name, the first row returned gives the color.
                result = dmi[0].DisplayColor;
            }
            return result;
        }

        public List<DeliverManInfo> GetList(string shopGuid, DateTime LastUpdated)
        {
            // Delivery people of one shop changed since LastUpdated; the date goes in through the
            // culture-independent ToString("s").
            string where = string.Format("Shop_ID='{0}' and LastUpdated>='{1}' ", (shopGuid ?? string.Empty).Replace("'", "''"), LastUpdated.ToString("s"));
            return Find(where);            
        }

        public void InsertOrUpdate(List<DeliverManInfo> infoList)
        { 
            if(infoList != null && infoList.Count >0)
            {
                //查询出最近的改变的值
                foreach (var item in infoList)
                {
                    //搜寻店铺中的记录，存不存在
                    DeliverManInfo info = baseDal.FindByID(item.ID);

                    // Equal timestamps do not count as newer, so a record that arrives twice with
                    // the same LastUpdated is written only once.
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
