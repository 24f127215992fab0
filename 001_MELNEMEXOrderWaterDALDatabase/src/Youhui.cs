/*
 * Maps promotion rules in Basic_Youhui to YouhuiInfo. Each rule names a product, a quantity and a
 * total money amount, a gift with its quantity, a date window and a Disable flag. Besides the
 * BaseDAL mappings, GetValidedYouhui returns the rules currently in force by filtering on that
 * flag and window.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///优惠政策
    ///</summary>
    public class Youhui : BaseDAL<YouhuiInfo>, IYouhui
    {
        #region Instance
        public static Youhui Instance
        {
            get { return new Youhui(); }
        }
        #endregion

        #region 构造函数
        public Youhui()
            : base("Basic_Youhui", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override YouhuiInfo DataReaderToEntity(IDataReader dataReader)
        {
            YouhuiInfo model = new YouhuiInfo();
            SmartDataReader idr = new SmartDataReader(dataReader);
            model.ID = idr.GetString("ID");
            model.Name = idr.GetString("Name");
            model.StartDate = idr.GetDateTime("StartDate");
            model.EndDate = idr.GetDateTime("EndDate");
            // Disable is read as a boolean and written back as a bool, while the filter in
            // GetValidedYouhui compares the column with 0.
            model.Disable = idr.GetBoolean("Disable");
            model.Product_ID = idr.GetString("Product_ID");
            model.ProductName = idr.GetString("ProductName");
            model.Quantity = idr.GetInt32("Quantity");
            model.TotalMoney = idr.GetDecimal("TotalMoney");
            model.Gift_ID = idr.GetString("Gift_ID");
            model.GiftName = idr.GetString("GiftName");
            model.GiftQuantity = idr.GetInt32("GiftQuantity");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(YouhuiInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Name", model.Name);
            htb.Add("StartDate", model.StartDate);
            htb.Add("EndDate", model.EndDate);
            htb.Add("Disable", model.Disable);
            htb.Add("Product_ID", model.Product_ID);
            htb.Add("ProductName", model.ProductName);
            htb.Add("Quantity", model.Quantity);
            htb.Add("TotalMoney", model.TotalMoney);
            htb.Add("Gift_ID", model.Gift_ID);
            htb.Add("GiftName", model.GiftName);
            htb.Add("GiftQuantity", model.GiftQuantity);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展
        public List<YouhuiInfo> GetValidedYouhui() 
        {
            // A rule counts as current when Disable is 0 and the present local time lies between
            // StartDate and EndDate inclusive. The time is formatted with the invariant culture as
            // yyyy-MM-ddTHH:mm:ss.fff, so the literal does not depend on the machine's regional
            // settings; the same value fills both {1} placeholders.
            string where = string.Format("Disable = {0} AND StartDate <= '{1}' AND EndDate >= '{1}' ", 0, DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture));
            // Returns the list Find produces for this filter, in whatever order Find gives.
            return Find(where);
        }
        #endregion
    }
}
