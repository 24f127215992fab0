/*
 * Holds tiered discounts per product in Basic_QuantityDiscount, each row pairing a minimum
 * quantity with a discount factor. Besides the BaseDAL mappings, GetDiscount queries the tiers for
 * one product directly and picks the factor for a given order quantity.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///数量折扣
    ///</summary>
    public class QuantityDiscount : BaseDAL<QuantityDiscountInfo>, IQuantityDiscount
    {
        #region Instance
        public static QuantityDiscount Instance
        {
            get { return new QuantityDiscount(); }
        }
        #endregion

        #region 构造函数
        public QuantityDiscount()
            : base("Basic_QuantityDiscount", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override QuantityDiscountInfo DataReaderToEntity(IDataReader dr)
        {
            QuantityDiscountInfo model = new QuantityDiscountInfo();
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.Product_ID = idr.GetString("Product_ID");
            model.ProductName = idr.GetString("ProductName");
            model.Quantity = idr.GetInt32("Quantity");
            model.Discount = idr.GetDouble("Discount");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(QuantityDiscountInfo model)
        {
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("Product_ID", model.Product_ID);
            htb.Add("ProductName", model.ProductName);
            htb.Add("Quantity", model.Quantity);
            htb.Add("Discount", model.Discount);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        /// <summary>
        /// Returns 1.0 when the product has no tiers or the quantity is below every tier.
        /// </summary>
        public double GetDiscount(int quantity, string productID) 
        {
            double discount = 1.0;
            // Tiers come back sorted by ascending Quantity. The product ID has quotes doubled, and
            // null becomes an empty string.
            string sql = string.Format("Select * from {0} where Product_ID ='{1}' Order by Quantity ", tableName, (productID ?? string.Empty).Replace("'", "''"));
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            // The using block disposes the reader even if reading a row throws.
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                // Every row is read, and each tier whose Quantity is at most the order quantity
                // overwrites the result, so the highest threshold reached wins. With tiers 10→0.95
                // and 50→0.90, an order of 30 gets 0.95, 60 gets 0.90 and 5 keeps 1.0.
                while (dr.Read()) 
                {
                    SmartDataReader idr = new SmartDataReader(dr);
                    int qty = idr.GetInt32("Quantity");
                    double oneDisc = idr.GetDouble("Discount");
                    if (quantity >= qty) 
                    {
                        discount = oneDisc;
                    }
                }
            }
            return discount;
            
        }
        #endregion
    }
}
