/*
 * Holds a manufacturer's contact record as a WCF data contract: name, address, two phone lines, a
 * contact person with a mobile number, an email and a note. ProductData carries lists of these
 * records to populate lookup pages.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class ManufactureInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		/// <summary>
		/// String fields start empty rather than null, so a freshly built instance can be bound or
		/// concatenated without null checks. The setters do not keep that guarantee if null is
		/// assigned.
		/// </summary>
		private string m_ID="";
		private string m_Name="";
		private string m_Address="";
		/// <summary>
		/// Telephone1 and Telephone2 are separate slots with no ordering or format rule.
		/// </summary>
		private string m_Telephone1="";
		private string m_Telephone2="";
		private string m_ContactUser="";
		private string m_ContactMobile="";
		private string m_Email="";
		private string m_Note="";
		/// <summary>
		/// Set from local time at construction; the setter overwrites it with whatever the caller
		/// supplies.
		/// </summary>
		private DateTime m_LastUpdated=DateTime.Now;

		public ManufactureInfo () {}

        [DataMember]
		public virtual string ID { 
			get {return m_ID;} 
			set {m_ID = value;} 
		}
        [DataMember]
		public virtual string Name { 
			get {return m_Name;} 
			set {m_Name = value;} 
		}
        [DataMember]
		public virtual string Address { 
			get {return m_Address;} 
			set {m_Address = value;} 
		}
        [DataMember]
		public virtual string Telephone1 { 
			get {return m_Telephone1;} 
			set {m_Telephone1 = value;} 
		}
        [DataMember]
		public virtual string Telephone2 { 
			get {return m_Telephone2;} 
			set {m_Telephone2 = value;} 
		}
        [DataMember]
		public virtual string ContactUser { 
			get {return m_ContactUser;} 
			set {m_ContactUser = value;} 
		}
        [DataMember]
		public virtual string ContactMobile { 
			get {return m_ContactMobile;} 
			set {m_ContactMobile = value;} 
		}
        [DataMember]
		public virtual string Email { 
			get {return m_Email;} 
			set {m_Email = value;} 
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
