/*
 * Holds one income record as a data contract, using plain get/set properties over private fields
 * with no validation or computed values. Strings default to empty, and both dates default to the
 * local time at construction. All twelve properties are marked DataMember, so all of them are
 * serialized. On deserialization DataContractSerializer skips field initializers, so a member
 * missing from the payload comes back as null or zero instead of these defaults.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 业务外收入
	/// </summary>
	[DataContract]
	public class BizIncomeInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		private string m_Customer_ID="";
		private string m_CustomerNumber="";
		private string m_CustomerName="";
		private string m_CustomerAddress="";
		private string m_DeliverMan="";
		/// <summary>
		/// Decimal rather than floating point, so amounts keep exact cents; nothing rejects zero or
		/// negative values.
		/// </summary>
		private decimal m_Amount=0;
		private string m_Operator="";
        /// <summary>
        /// DateTime.Now gives the local construction time, not the time of the operation, unless a
        /// caller assigns it.
        /// </summary>
        private DateTime m_OperateDate = DateTime.Now;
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
		public virtual string CustomerName
		{
			get{return this.m_CustomerName;}
			set{this.m_CustomerName=value;}
		}
		[DataMember]
		public virtual string CustomerAddress
		{
			get{return this.m_CustomerAddress;}
			set{this.m_CustomerAddress=value;}
		}
		[DataMember]
		public virtual string DeliverMan
		{
			get{return this.m_DeliverMan;}
			set{this.m_DeliverMan=value;}
		}
		[DataMember]
		public virtual decimal Amount
		{
			get{return this.m_Amount;}
			set{this.m_Amount=value;}
		}
		[DataMember]
		public virtual string Operator
		{
			get{return this.m_Operator;}
			set{this.m_Operator=value;}
		}
		[DataMember]
        public virtual DateTime OperateDate
		{
			get{return this.m_OperateDate;}
			set{this.m_OperateDate=value;}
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
