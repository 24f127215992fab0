/*
 * Carries one shop's record as a WCF data contract: name, code, manager, password, five phones,
 * contact details and a note. IDataCenter.GetShopInfo returns a list of these. Each property is a
 * virtual wrapper over a private field with no validation.
 */
using System;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
	public class ShopInfo : BaseEntity
	{
		#region Model
		private string m_ID="";
		private string m_ShopName="";
        /// <summary>
        /// The only field without an initializer, so ShopCode is null on a new instance while the
        /// other strings start empty. Callers comparing it should handle null.
        /// </summary>
        private string m_shopCode;
		private string m_Manager="";
		private string m_Password="";
		private string m_Telephone1="";
		private string m_Telephone2="";
		/// <summary>
		/// Five fixed phone slots rather than a list. Unused ones stay as empty strings, and
		/// nothing orders or deduplicates them.
		/// </summary>
		private string m_Telephone3="";
		private string m_Telephone4="";
		private string m_Telephone5="";
		private string m_Mobile="";
		private string m_Address="";
		private string m_Email="";
		private string m_Note="";
		/// <summary>
		/// Set from the local clock at construction and never refreshed by the setters of other
		/// properties.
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
		/// 店铺名称
		/// </summary>
        [DataMember]
		public virtual string ShopName
		{
			set{ m_ShopName=value;}
			get{return m_ShopName;}
		}
       
        /// <summary>
        /// Serialized like the others. With no Order given, the data contract serializer writes
        /// members alphabetically, not in declaration or accessor order.
        /// </summary>
        [DataMember]
        public virtual string ShopCode
        {
            get { return m_shopCode; }
            set { m_shopCode = value; }
        }
		/// <summary>
		/// 负责人
		/// </summary>
        [DataMember]
        public virtual string Manager
		{
			set{ m_Manager=value;}
			get{return m_Manager;}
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
		/// 店铺电话1
		/// </summary>
        [DataMember]
		public virtual string Telephone1
		{
			set{ m_Telephone1=value;}
			get{return m_Telephone1;}
		}
		/// <summary>
		/// 店铺电话2
		/// </summary>
        [DataMember]
		public virtual string Telephone2
		{
			set{ m_Telephone2=value;}
			get{return m_Telephone2;}
		}
		/// <summary>
		/// 店铺电话3
		/// </summary>
        [DataMember]
		public virtual string Telephone3
		{
			set{ m_Telephone3=value;}
			get{return m_Telephone3;}
		}
		/// <summary>
		/// 店铺电话4
		/// </summary>
        [DataMember]
		public virtual string Telephone4
		{
			set{ m_Telephone4=value;}
			get{return m_Telephone4;}
		}
		/// <summary>
		/// 店铺电话5
		/// </summary>
        [DataMember]
		public virtual string Telephone5
		{
			set{ m_Telephone5=value;}
			get{return m_Telephone5;}
		}
		/// <summary>
		/// 负责人手机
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
