/*
 * Carries one alarm setting record as a data contract: two integer thresholds, a note and a
 * timestamp, each a plain serialized property.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 预警信息管理
	/// </summary>
	[DataContract]
	public class CustomerAlarmInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		/// <summary>
		/// Both counts default to 0 and are stored exactly as given; no range check rejects
		/// negative values.
		/// </summary>
		private int m_AlarmDays=0;
		private int m_AlarmLeftTikets=0;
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
		public virtual int AlarmDays
		{
			get{return this.m_AlarmDays;}
			set{this.m_AlarmDays=value;}
		}
		[DataMember]
		public virtual int AlarmLeftTikets
		{
			get{return this.m_AlarmLeftTikets;}
			set{this.m_AlarmLeftTikets=value;}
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
