/*
 * Describes one product as a data contract: type and descriptive strings, three decimal prices and
 * a manufacturer reference, each a plain property. No price is derived from another; all three
 * start at 0 and are stored as set.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 商品管理
	/// </summary>
	[DataContract]
	public class ProductInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		private string m_ProductType="";
		private string m_ProductName="";
		private string m_Specification="";
		private string m_Model="";
		/// <summary>
		/// The three prices are independent decimals. For example, OfferPrice 10 and SalePrice 8
		/// are stored as given, with no check on their relation or that either is positive.
		/// </summary>
		private decimal m_OfferPrice=0;
		private decimal m_AdvisePrive=0;
		private decimal m_SalePrice=0;
		/// <summary>
		/// Manufacture and Manufacture_ID are separate strings, so a name and an identifier can
		/// disagree without error.
		/// </summary>
		private string m_Manufacture="";
		private string m_Manufacture_ID="";
		private string m_Note="";
        /// <summary>
        /// Local construction time unless a caller assigns it.
        /// </summary>
        private DateTime m_LastUpdated = DateTime.Now;
		#endregion

		#region 属性
		[DataMember]
		public virtual string ID
		{
			get{return this.m_ID;}
			set{this.m_ID=value;}
		}
		[DataMember]
		public virtual string ProductType
		{
			get{return this.m_ProductType;}
			set{this.m_ProductType=value;}
		}
		[DataMember]
		public virtual string ProductName
		{
			get{return this.m_ProductName;}
			set{this.m_ProductName=value;}
		}
		[DataMember]
		public virtual string Specification
		{
			get{return this.m_Specification;}
			set{this.m_Specification=value;}
		}
		[DataMember]
		public virtual string Model
		{
			get{return this.m_Model;}
			set{this.m_Model=value;}
		}
		[DataMember]
		public virtual decimal OfferPrice
		{
			get{return this.m_OfferPrice;}
			set{this.m_OfferPrice=value;}
		}
		[DataMember]
		public virtual decimal AdvisePrive
		{
			get{return this.m_AdvisePrive;}
			set{this.m_AdvisePrive=value;}
		}
		[DataMember]
		public virtual decimal SalePrice
		{
			get{return this.m_SalePrice;}
			set{this.m_SalePrice=value;}
		}
		[DataMember]
		public virtual string Manufacture
		{
			get{return this.m_Manufacture;}
			set{this.m_Manufacture=value;}
		}
		[DataMember]
		public virtual string Manufacture_ID
		{
			get{return this.m_Manufacture_ID;}
			set{this.m_Manufacture_ID=value;}
		}
		[DataMember]
		public virtual string Note
		{
			get{return this.m_Note;}
			set{this.m_Note=value;}
		}
		[DataMember]
        public virtual DateTime LastUpdated
		{
			get{return this.m_LastUpdated;}
			set{this.m_LastUpdated=value;}
		}
		#endregion
	}
}
