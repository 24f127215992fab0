/*
 * Holds one storage record as a data contract: its creation date, operator, shop, note and
 * timestamp, with no validation.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 调拨入库单
	/// </summary>
	[DataContract]
	public class StorageInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
        /// <summary>
        /// CreateDate and LastUpdated each call DateTime.Now at construction, so they start nearly
        /// equal and differ only once one is assigned.
        /// </summary>
        private DateTime m_CreateDate = DateTime.Now;
        private string m_Operator = "";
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
        public virtual DateTime CreateDate
		{
			get{return this.m_CreateDate;}
			set{this.m_CreateDate=value;}
		}
		[DataMember]
		public virtual string Operator
		{
			get{return this.m_Operator;}
			set{this.m_Operator=value;}
		}
		/// <summary>
		/// Not virtual, unlike the other properties, so subclasses cannot override it.
		/// </summary>
		[DataMember]
		public string Shop_ID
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
