/*
 * Records one quantity-discount entry, pairing a Quantity with a Discount for a product, as a WCF
 * data contract. It only stores values; nothing here looks entries up or applies them to order
 * lines.
 */
using System;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
	public class QuantityDiscountInfo:BaseEntity
	{
		#region Model
		private string m_ID="";
		private string m_Product_ID="";
		private string m_ProductName="";
		/// <summary>
		/// Both Quantity and Discount start at 0. Duplicate entries for the same Product_ID and
		/// Quantity are not prevented here. ProductName is stored separately, so it can disagree
		/// with the product it names.
		/// </summary>
		private int m_Quantity=0;
		private double m_Discount=0;
		private string m_Note="";
		/// <summary>
		/// Local time at construction until a caller sets it.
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
		/// 商品编号
		/// </summary>
        [DataMember]
		public virtual string Product_ID
		{
			set{ m_Product_ID=value;}
			get{return m_Product_ID;}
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
		/// 数量头寸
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
