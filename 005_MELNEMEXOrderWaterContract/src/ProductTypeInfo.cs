/*
 * Holds one product type record (an ID and a name, plus a note and timestamp) as a plain data
 * contract with no validation.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 商品类型
	/// </summary>
	[DataContract]
	public class ProductTypeInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		/// <summary>
		/// Defaults to empty, and nothing here enforces uniqueness, so duplicate names are
		/// accepted.
		/// </summary>
		private string m_Name="";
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
