/*
 * Captures one record of a customer's product order as a data contract. Customer and product
 * details are held as strings and amounts as decimals, rather than as references to other objects.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 异常数据
	/// </summary>
	[DataContract]
	public class TicketHistoryInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		private string m_Customer_ID="";
		private string m_CustomerNumber="";
		/// <summary>
		/// CustomerType and the product fields are plain strings on this record; nothing here ties
		/// them to customer or product records.
		/// </summary>
		private string m_CustomerType="";
		private string m_CustomerName="";
		private string m_ProductType="";
		private string m_ProductName="";
		/// <summary>
		/// ProductPrice, Quantity and SumMoney are stored separately, and SumMoney is not computed.
		/// With ProductPrice 5 and Quantity 3 it stays 0 until a caller sets it to 15.
		/// </summary>
		private decimal m_ProductPrice=0;
		/// <summary>
		/// An int defaulting to 0; negative values are accepted.
		/// </summary>
		private int m_Quantity=0;
        private decimal m_SumMoney = 0;
        /// <summary>
        /// Defaults to the local construction time, so an unset record looks as if it was ordered
        /// when it was built.
        /// </summary>
        private DateTime m_OrderDate = DateTime.Now;
		private string m_Shop_ID="";
		private string m_Note="";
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
		public virtual string Customer_ID
		{
			get{return this.m_Customer_ID;}
			set{this.m_Customer_ID=value;}
		}
		[DataMember]
		public virtual string CustomerNumber
		{
			get{return this.m_CustomerNumber;}
			set{this.m_CustomerNumber=value;}
		}
		[DataMember]
		public virtual string CustomerType
		{
			get{return this.m_CustomerType;}
			set{this.m_CustomerType=value;}
		}
		[DataMember]
		public virtual string CustomerName
		{
			get{return this.m_CustomerName;}
			set{this.m_CustomerName=value;}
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
		public virtual decimal ProductPrice
		{
			get{return this.m_ProductPrice;}
			set{this.m_ProductPrice=value;}
		}
		[DataMember]
		public virtual int Quantity
		{
			get{return this.m_Quantity;}
			set{this.m_Quantity=value;}
		}
		[DataMember]
        public virtual decimal SumMoney
		{
            get { return this.m_SumMoney; }
			set{this.m_SumMoney=value;}
		}
		[DataMember]
        public virtual DateTime OrderDate
		{
			get{return this.m_OrderDate;}
			set{this.m_OrderDate=value;}
		}
		[DataMember]
		public virtual string Shop_ID
		{
			get{return this.m_Shop_ID;}
			set{this.m_Shop_ID=value;}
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
