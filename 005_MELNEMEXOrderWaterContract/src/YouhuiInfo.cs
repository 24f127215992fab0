/*
 * Defines one Youhui entry as a WCF data contract. It is a named rule that runs from StartDate to
 * EndDate and ties a product, a quantity and a total money value to a gift product and a gift
 * quantity. The entry can be switched off through Disable, and ProductData carries lists of these
 * entries for lookup pages.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class YouhuiInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		private string m_ID="";
		private string m_Name="";
		/// <summary>
		/// StartDate and EndDate both default to the construction time, so a new entry spans zero
		/// length until they are set; nothing keeps them in order.
		/// </summary>
		private DateTime m_StartDate=DateTime.Now;
		private DateTime m_EndDate=DateTime.Now;
		/// <summary>
		/// Disable defaults to false, so a new entry is not disabled unless a caller sets it.
		/// </summary>
		private bool m_Disable=false;
		private string m_Proudct_ID="";
		private string m_ProductName="";
		private int m_Quantity=0;
		private decimal m_TotalMoney=0;
		private string m_Gift_ID="";
		private string m_GiftName="";
		private int m_GiftQuantity=0;
		private string m_Note="";
		private DateTime m_LastUpdated=DateTime.Now;

		public YouhuiInfo () {}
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
		public virtual DateTime StartDate { 
			get {return m_StartDate;} 
			set {m_StartDate = value;} 
		}
        [DataMember]
		public virtual DateTime EndDate { 
			get {return m_EndDate;} 
			set {m_EndDate = value;} 
		}
        [DataMember]
		public virtual bool Disable { 
			get {return m_Disable;} 
			set {m_Disable = value;} 
		}
        /// <summary>
        /// Product_ID reads and writes the field m_Proudct_ID. The serialized member name comes
        /// from the property, so clients see Product_ID.
        /// </summary>
        [DataMember]
		public virtual string Product_ID { 
			get {return m_Proudct_ID;} 
			set {m_Proudct_ID = value;} 
		}
        [DataMember]
		public virtual string ProductName { 
			get {return m_ProductName;} 
			set {m_ProductName = value;} 
		}
        [DataMember]
		public virtual int Quantity { 
			get {return m_Quantity;} 
			set {m_Quantity = value;} 
		}
        [DataMember]
		public virtual decimal TotalMoney { 
			get {return m_TotalMoney;} 
			set {m_TotalMoney = value;} 
		}
        /// <summary>
        /// Gift_ID and GiftName are separate strings with no lookup here, so they can disagree if
        /// only one is set.
        /// </summary>
        [DataMember]
		public virtual string Gift_ID { 
			get {return m_Gift_ID;} 
			set {m_Gift_ID = value;} 
		}
        [DataMember]
		public virtual string GiftName { 
			get {return m_GiftName;} 
			set {m_GiftName = value;} 
		}
        [DataMember]
		public virtual int GiftQuantity { 
			get {return m_GiftQuantity;} 
			set {m_GiftQuantity = value;} 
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
