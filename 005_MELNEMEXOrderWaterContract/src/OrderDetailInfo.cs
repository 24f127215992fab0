/*
 * Represents one line of an order as a WCF data contract: product identity, two prices, quantity,
 * discount and shop, keyed by its own ID. It also carries an OrderNumber string, a property name
 * that OrderInfo shares. Properties are virtual wrappers over private fields and do no arithmetic,
 * so no total, discount or price relation is enforced here.
 */
using System;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
	public class OrderDetailInfo:BaseEntity
	{
		#region Model
		private string m_ID="";
		private string m_OrderNumber="";
		private string m_Product_ID="";
		private string m_ProductType="";
		private string m_ProductName="";
		/// <summary>
		/// Convert.ToDecimal(0.0) yields 0m. Both prices start at zero and are set independently,
		/// so OfferPrice is not derived from SalePrice and Discount.
		/// </summary>
		private decimal m_SalePrice=Convert.ToDecimal(0.0);
		private decimal m_OfferPrice=Convert.ToDecimal(0.0);
		/// <summary>
		/// An int starting at 0 that accepts zero or negative values as given.
		/// </summary>
		private int m_Quantity=0;
		/// <summary>
		/// A double starting at 0, independent of both price fields.
		/// </summary>
		private double m_Discount=0;
		private string m_Shop_ID="";
		private string m_Note="";
		/// <summary>
		/// Local time at construction, kept at that moment unless a caller sets it.
		/// </summary>
		private DateTime m_LastUpdated=DateTime.Now;
		/// <summary>
		/// 流水号
		/// </summary>
        [DataMember]
		public virtual string ID
		{
			set{ m_ID=value;}
			get{return m_ID;}
		}
		/// <summary>
		/// 订单号
		/// </summary>
        [DataMember]
		public virtual string OrderNumber
		{
			set{ m_OrderNumber=value;}
			get{return m_OrderNumber;}
		}
		/// <summary>
		/// 商品编号
		/// </summary>
        [DataMember]
		public virtual string Product_ID
		{
			set{ m_Product_ID=value;}
			get{return m_Product_ID;}
		}
		/// <summary>
		/// 商品类型
		/// </summary>
        [DataMember]
		public virtual string ProductType
		{
			set{ m_ProductType=value;}
			get{return m_ProductType;}
		}
		/// <summary>
		/// 商品名称
		/// </summary>
        [DataMember]
		public virtual string ProductName
		{
			set{ m_ProductName=value;}
			get{return m_ProductName;}
		}
		/// <summary>
		/// 销售单价
		/// </summary>
        [DataMember]
		public virtual decimal SalePrice
		{
			set{ m_SalePrice=value;}
			get{return m_SalePrice;}
		}
		/// <summary>
		/// 成交价
		/// </summary>
        [DataMember]
		public virtual decimal OfferPrice
		{
			set{ m_OfferPrice=value;}
			get{return m_OfferPrice;}
		}
		/// <summary>
		/// 数量
		/// </summary>
        [DataMember]
		public virtual int Quantity
		{
			set{ m_Quantity=value;}
			get{return m_Quantity;}
		}
		/// <summary>
		/// 折扣率
		/// </summary>
        [DataMember]
		public virtual double Discount
		{
			set{ m_Discount=value;}
			get{return m_Discount;}
		}
		/// <summary>
		/// 商铺编号
		/// </summary>
        [DataMember]
		public virtual string Shop_ID
		{
			set{ m_Shop_ID=value;}
			get{return m_Shop_ID;}
		}
		/// <summary>
		/// 备注
		/// </summary>
        [DataMember]
		public virtual string Note
		{
			set{ m_Note=value;}
			get{return m_Note;}
		}
		/// <summary>
		/// 最后更新时间
		/// </summary>
        [DataMember]
		public virtual DateTime LastUpdated
		{
			set{ m_LastUpdated=value;}
			get{return m_LastUpdated;}
		}
		#endregion Model

    }
}
