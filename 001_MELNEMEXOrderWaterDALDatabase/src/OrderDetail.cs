/*
 * Maps order line rows of Head_OrderDetail to OrderDetailInfo objects and back. Each line carries
 * an OrderNumber, a product reference with type and name, two prices, a quantity and a discount.
 * The reader and the hash methods use the same twelve column names, so one cannot change without
 * the other.
 */
using System.Collections;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.IDAL;

namespace MELNEMEX.OrderWater.DALDatabase
{
    ///<summary>
    ///订单明细
    ///</summary>
    public class OrderDetail : BaseDAL<OrderDetailInfo>, IOrderDetail
    {
        #region Instance
        public static OrderDetail Instance
        {
            // Each access creates a new OrderDetail, so nothing is cached between callers.
            get { return new OrderDetail(); }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// No SortField is set here, so ordering comes from the base class default.
        /// </summary>
        public OrderDetail()
            : base("Head_OrderDetail", "ID")
        { }
        #endregion

        #region 扩展删除、新增方法
        #endregion

        #region DataReaderToEntity
        protected override OrderDetailInfo DataReaderToEntity(IDataReader dr)
        {
            OrderDetailInfo model = new OrderDetailInfo();
            // Each value is read with the getter that matches its property's type: both prices as
            // decimal, Quantity as Int32 and Discount as double. The stored columns must convert
            // to those types.
            SmartDataReader idr = new SmartDataReader(dr);
            model.ID = idr.GetString("ID");
            model.OrderNumber = idr.GetString("OrderNumber");
            model.Product_ID = idr.GetString("Product_ID");
            model.ProductType = idr.GetString("ProductType");
            model.ProductName = idr.GetString("ProductName");
            model.SalePrice = idr.GetDecimal("SalePrice");
            model.OfferPrice = idr.GetDecimal("OfferPrice");
            model.Quantity = idr.GetInt32("Quantity");
            model.Discount = idr.GetDouble("Discount");
            model.Shop_ID = idr.GetString("Shop_ID");
            model.Note = idr.GetString("Note");
            model.LastUpdated = idr.GetDateTime("LastUpdated");
            return model;
        }
        #endregion

        #region GetHashByEntity
        protected override Hashtable GetHashByEntity(OrderDetailInfo model)
        {
            // The twelve keys mirror the columns read above, and a new column has to be added in
            // both places. A repeated key would make Hashtable.Add throw.
            Hashtable htb = new Hashtable();
            htb.Add("ID", model.ID);
            htb.Add("OrderNumber", model.OrderNumber);
            htb.Add("Product_ID", model.Product_ID);
            htb.Add("ProductType", model.ProductType);
            htb.Add("ProductName", model.ProductName);
            htb.Add("SalePrice", model.SalePrice);
            htb.Add("OfferPrice", model.OfferPrice);
            htb.Add("Quantity", model.Quantity);
            htb.Add("Discount", model.Discount);
            htb.Add("Shop_ID", model.Shop_ID);
            htb.Add("Note", model.Note);
            htb.Add("LastUpdated", model.LastUpdated);
            return htb;
        }
        #endregion

        #region 扩展

        #endregion
    }
}
