/*
 * Stores one equipment maintenance or repair entry for a customer as a data contract. It keeps the
 * customer's number and name as strings next to Customer_ID rather than referencing a customer
 * object.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 设备维护与维修
	/// </summary>
	[DataContract]
	public class MaintenaceInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		/// <summary>
		/// Customer_ID, CustomerNumber and CustomerName are independent strings; nothing keeps them
		/// consistent with one another.
		/// </summary>
		private string m_Customer_ID="";
		private string m_CustomerNumber="";
		private string m_CustomerName="";
		/// <summary>
		/// Free text with no enumeration, so any string is accepted.
		/// </summary>
		private string m_OperateType="";
		private string m_Operator="";
        /// <summary>
        /// Both dates take DateTime.Now at construction, so OperateDate equals the creation time
        /// until a caller assigns it.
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
		public virtual string OperateType
		{
			get{return this.m_OperateType;}
			set{this.m_OperateType=value;}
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
