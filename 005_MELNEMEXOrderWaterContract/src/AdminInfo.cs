/*
 * Carries one account record, with login, contact, password-hint and shop fields, as a WCF data
 * contract. Each property is a virtual getter and setter over a private backing field and is
 * marked [DataMember], so the data contract serializer sends it. Nothing here validates, links or
 * computes values. Defaults come from the field initializers, which run only when the object is
 * built with new.
 */
using System;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
	public class AdminInfo:BaseEntity
	{
		#region Model

		/// <summary>
		/// Strings start empty rather than null. A record the serializer reads without this member
		/// still holds null, because the data contract serializer builds objects without running
		/// field initializers.
		/// </summary>
		private string m_ID="";
		private string m_LoginName="";
		private string m_Password="";
		private string m_ShopName="";
		private string m_Shop_ID="";
		private string m_RealName="";
		/// <summary>
		/// Defaults to the local clock at construction, so a new record reports that moment as its
		/// birthday until a caller sets it.
		/// </summary>
		private DateTime m_BirthDay=DateTime.Now;
		private string m_Telephone1="";
		private string m_Telephone2="";
		private string m_Mobile="";
		private string m_Address="";
		private string m_Email="";
		private string m_PwdQuestion="";
		private string m_PwdAnswer="";
		private string m_Note="";
		/// <summary>
		/// Stamped once at construction, and no setter in this class refreshes it when other
		/// properties change.
		/// </summary>
		private DateTime m_LastUpdated=DateTime.Now;
		/// <summary>
		/// 流水号
		/// </summary>
        [DataMember]
		public virtual string ID
		{
			// Like every setter here, this stores the value as given, null included, with no
			// trimming or checks.
			set{ m_ID=value;}
			get{return m_ID;}
		}
		/// <summary>
		/// 登录名
		/// </summary>
        [DataMember]
		public virtual string LoginName
		{
			set{ m_LoginName=value;}
			get{return m_LoginName;}
		}
		/// <summary>
		/// 密码
		/// </summary>
        [DataMember]
		public virtual string Password
		{
			set{ m_Password=value;}
			get{return m_Password;}
		}
		/// <summary>
		/// 服务商铺名
		/// </summary>
        [DataMember]
		public virtual string ShopName
		{
			set{ m_ShopName=value;}
			get{return m_ShopName;}
		}
		/// <summary>
		/// 服务商铺编号
		/// </summary>
        [DataMember]
		public virtual string Shop_ID
		{
			set{ m_Shop_ID=value;}
			get{return m_Shop_ID;}
		}
		/// <summary>
		/// 姓名
		/// </summary>
        [DataMember]
		public virtual string RealName
		{
			set{ m_RealName=value;}
			get{return m_RealName;}
		}
		/// <summary>
		/// 生日
		/// </summary>
        [DataMember]
		public virtual DateTime BirthDay
		{
			set{ m_BirthDay=value;}
			get{return m_BirthDay;}
		}
		/// <summary>
		/// 联系电话1
		/// </summary>
        [DataMember]
		public virtual string Telephone1
		{
			set{ m_Telephone1=value;}
			get{return m_Telephone1;}
		}
		/// <summary>
		/// 联系电话2
		/// </summary>
        [DataMember]
		public virtual string Telephone2
		{
			set{ m_Telephone2=value;}
			get{return m_Telephone2;}
		}
		/// <summary>
		/// 手机
		/// </summary>
        [DataMember]
		public virtual string Mobile
		{
			set{ m_Mobile=value;}
			get{return m_Mobile;}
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
		/// Email
		/// </summary>
        [DataMember]
		public virtual string Email
		{
			set{ m_Email=value;}
			get{return m_Email;}
		}
		/// <summary>
		/// 密码提示问题
		/// </summary>
        [DataMember]
		public virtual string PwdQuestion
		{
			set{ m_PwdQuestion=value;}
			get{return m_PwdQuestion;}
		}
		/// <summary>
		/// 密码提示答案
		/// </summary>
        [DataMember]
		public virtual string PwdAnswer
		{
			set{ m_PwdAnswer=value;}
			get{return m_PwdAnswer;}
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
