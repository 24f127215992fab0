/*
 * Carries one incoming-call record between service and client: the shop and customer it belongs
 * to, the calling number, the customer name, a note and a last-updated stamp.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class ComingCallInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		/// <summary>
		/// Unlike most entities here, the key is filled at construction with a new GUID in its
		/// hyphenated 36-character form, so every new instance is distinct until ID is overwritten.
		/// A deserialized instance takes its ID from the payload instead.
		/// </summary>
		private string m_ID=Guid.NewGuid().ToString();
		private string m_Shop_ID="";
		private string m_Customer_ID="";
		private string m_CustomerName="";
		private string m_CallNumber="";
		private string m_Note="";
		/// <summary>
		/// Captures local time when the object is built, not when it is saved.
		/// </summary>
		private DateTime m_LastUpdated=DateTime.Now;

		public ComingCallInfo () {}
        [DataMember]
		public virtual string ID { 
			get {return m_ID;} 
			set {m_ID = value;} 
		}
        [DataMember]
		public virtual string Shop_ID { 
			get {return m_Shop_ID;} 
			set {m_Shop_ID = value;} 
		}
        [DataMember]
		public virtual string Customer_ID { 
			get {return m_Customer_ID;} 
			set {m_Customer_ID = value;} 
		}
        [DataMember]
		public virtual string CustomerName { 
			get {return m_CustomerName;} 
			set {m_CustomerName = value;} 
		}
        [DataMember]
		public virtual string CallNumber { 
			get {return m_CallNumber;} 
			set {m_CallNumber = value;} 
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
