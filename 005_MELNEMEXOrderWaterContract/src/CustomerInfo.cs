/*
 * Data contract for one customer: each [DataMember] property wraps a private field, so the type
 * only carries data for DataContractSerializer. ID is the key Customer.InsertOrUpdate looks up.
 * Shop_ID and LastUpdated are what Customer.GetList filters on, and LastUpdated is what the merge
 * compares.
 */
using System;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
    /// <summary>
    /// 客户
    /// </summary>
    [DataContract]
	public class CustomerInfo:BaseEntity
	{
		#region Model
		/// <summary>
		/// String fields start as empty strings and dates as the construction time.
		/// DataContractSerializer doesn't run these initialisers, so a member missing from a
		/// message arrives as null or DateTime.MinValue.
		/// </summary>
		private string m_ID="";
		private string m_Number="";
		private string m_Name="";
		private string m_Type="";
		private string m_Area="";
		private string m_Address="";
		private string m_Company="";
		/// <summary>
		/// Five separate phone slots, each empty by default.
		/// </summary>
		private string m_Telephone1="";
		private string m_Telephone2="";
		private string m_Telephone3="";
		private string m_Telephone4="";
		private string m_Telephone5="";
		private string m_Note="";
		private DateTime m_CreateDate=DateTime.Now;
		/// <summary>
		/// Shop_ID is compared as text in GetList's Shop_ID='...' filter.
		/// </summary>
		private string m_Shop_ID="";
		/// <summary>
		/// Because this defaults to DateTime.Now, a new object given no LastUpdated counts as
		/// newer, in Customer.InsertOrUpdate, than any stored copy updated before it was created.
		/// </summary>
		private DateTime m_LastUpdated=DateTime.Now;
		/// <summary>
		/// 流水号
		/// </summary>
        [DataMember]
		public virtual string ID
		{
			// Setters store any value unchecked, including null, replacing the empty default.
			set{ m_ID=value;}
			get{return m_ID;}
		}
		/// <summary>
		/// 客户编号
		/// </summary>
        [DataMember]
		public virtual string Number
		{
			set{ m_Number=value;}
			get{return m_Number;}
		}
		/// <summary>
		/// 客户名称
		/// </summary>
        [DataMember]
		public virtual string Name
		{
			set{ m_Name=value;}
			get{return m_Name;}
		}
		/// <summary>
		/// 客户类型
		/// </summary>
        [DataMember]
		public virtual string Type
		{
			set{ m_Type=value;}
			get{return m_Type;}
		}
		/// <summary>
		/// 所在区域
		/// </summary>
        [DataMember]
		public virtual string Area
		{
			set{ m_Area=value;}
			get{return m_Area;}
		}
		/// <summary>
		/// 地址
		/// </summary>
        [DataMember]
		public virtual string Address
		{
			set{ m_Address=value;}
			get{return m_Address;}
		}
		/// <summary>
		/// 单位
		/// </summary>
        [DataMember]
		public virtual string Company
		{
			set{ m_Company=value;}
			get{return m_Company;}
		}
		/// <summary>
		/// 电话1
		/// </summary>
        [DataMember]
		public virtual string Telephone1
		{
			set{ m_Telephone1=value;}
			get{return m_Telephone1;}
		}
		/// <summary>
		/// 电话2
		/// </summary>
        [DataMember]
		public virtual string Telephone2
		{
			set{ m_Telephone2=value;}
			get{return m_Telephone2;}
		}
		/// <summary>
		/// 电话3
		/// </summary>
        [DataMember]
		public virtual string Telephone3
		{
			set{ m_Telephone3=value;}
			get{return m_Telephone3;}
		}
		/// <summary>
		/// 电话4
		/// </summary>
        [DataMember]
		public virtual string Telephone4
		{
			set{ m_Telephone4=value;}
			get{return m_Telephone4;}
		}
		/// <summary>
		/// 电话5
		/// </summary>
        [DataMember]
		public virtual string Telephone5
		{
			set{ m_Telephone5=value;}
			get{return m_Telephone5;}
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
		/// 开户日期
		/// </summary>
        [DataMember]
		public virtual DateTime CreateDate
		{
			set{ m_CreateDate=value;}
			get{return m_CreateDate;}
		}
		/// <summary>
		/// 所属分店
		/// </summary>
        [DataMember]
		public virtual string Shop_ID
		{
			set{ m_Shop_ID=value;}
			get{return m_Shop_ID;}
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
