/*
 * Holds one area record as a WCF data contract: an ID, the area text, a note and a last-updated
 * time. Each is a plain virtual property over a private field.
 */
using System;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
	public class CustomerAreaInfo:BaseEntity
	{
		#region Model
		private string m_ID="";
		private string m_Area="";
		private string m_Note="";
		/// <summary>
		/// Set from the local clock when the object is constructed, not when it is saved or sent.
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
		/// 区域
		/// </summary>
        [DataMember]
		public virtual string Area
		{
			set{ m_Area=value;}
			get{return m_Area;}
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
