/*
 * Holds the header of a take-out record: ID, creation time, operator, shop and note.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class TakeOutInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		/// <summary>
		/// ID starts empty, and no collection of TakeOutDetailInfo lines hangs off this class; the
		/// lines carry their own TakeOut_ID instead.
		/// </summary>
		private string m_ID="";
		/// <summary>
		/// CreateDate and LastUpdated are both set from local time when the object is built, before
		/// any save.
		/// </summary>
		private DateTime m_CreateDate=DateTime.Now;
		private string m_Operator="";
		private string m_Shop_ID="";
		private string m_Note="";
		private DateTime m_LastUpdated=DateTime.Now;

		public TakeOutInfo () {}
        [DataMember]
		public virtual string ID { 
			get {return m_ID;} 
			set {m_ID = value;} 
		}
        [DataMember]
		public virtual DateTime CreateDate { 
			get {return m_CreateDate;} 
			set {m_CreateDate = value;} 
		}
       [DataMember]
		public virtual string Operator { 
			get {return m_Operator;} 
			set {m_Operator = value;} 
		}
        [DataMember]
		public virtual string Shop_ID { 
			get {return m_Shop_ID;} 
			set {m_Shop_ID = value;} 
		}
        [DataMember]
		public virtual string Note { 
			get {return m_Note;} 
			set {m_Note = value;} 
		}
        [DataMember]
		public virtual DateTime LastUpdated { 
			get {return m_LastUpdated;} 
			set {m_LastUpdated = value;} 
		}

	}
}
