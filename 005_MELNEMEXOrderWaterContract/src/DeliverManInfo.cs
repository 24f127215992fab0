/*
 * Describes one delivery person as a data contract: contact fields, a display color and a shop
 * identifier, all plain serialized properties with no checks.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 送货人员基本档案
	/// </summary>
	[DataContract]
	public class DeliverManInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		private string m_Name="";
		private string m_Sex="";
        /// <summary>
        /// BirthDay defaults to the construction moment rather than an unset marker, so a record
        /// that never had it assigned carries today's date and cannot be told apart from a real
        /// one.
        /// </summary>
        private DateTime m_BirthDay = DateTime.Now;
		private string m_Telephone1="";
		private string m_Telephone2="";
		private string m_Mobile="";
		private string m_Address="";
		private string m_Email="";
		/// <summary>
		/// The color is kept as free text; nothing here parses or validates it.
		/// </summary>
		private string m_DisplayColor="";
		/// <summary>
		/// The shop identifier is a bare string; no lookup here ties it to a shop record.
		/// </summary>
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
		public virtual string Name
		{
			get{return this.m_Name;}
			set{this.m_Name=value;}
		}
		[DataMember]
		public virtual string Sex
		{
			get{return this.m_Sex;}
			set{this.m_Sex=value;}
		}
		[DataMember]
        public virtual DateTime BirthDay
		{
			get{return this.m_BirthDay;}
			set{this.m_BirthDay=value;}
		}
		[DataMember]
		public virtual string Telephone1
		{
			get{return this.m_Telephone1;}
			set{this.m_Telephone1=value;}
		}
		[DataMember]
		public virtual string Telephone2
		{
			get{return this.m_Telephone2;}
			set{this.m_Telephone2=value;}
		}
		[DataMember]
		public virtual string Mobile
		{
			get{return this.m_Mobile;}
			set{this.m_Mobile=value;}
		}
		[DataMember]
		public virtual string Address
		{
			get{return this.m_Address;}
			set{this.m_Address=value;}
		}
		[DataMember]
		public virtual string Email
		{
			get{return this.m_Email;}
			set{this.m_Email=value;}
		}
		/// <summary>
		/// Unlike the other properties this one is not virtual, so a subclass cannot override it.
		/// </summary>
		[DataMember]
        public string DisplayColor
		{
			get{return this.m_DisplayColor;}
            set { this.m_DisplayColor = value; }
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
