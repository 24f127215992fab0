/*
 * Describes one product line of a take-out record: the product name and ID, the quantity, the shop
 * and a note. It is tied to another record through the TakeOut_ID string.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class TakeOutDetailInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		private string m_ID="";
		/// <summary>
		/// TakeOut_ID starts empty, and TakeOutInfo holds no list of lines, so this value alone is
		/// what groups the lines of a take-out.
		/// </summary>
		private string m_TakeOut_ID="";
		private string m_ProductName="";
		private string m_Product_ID="";
		/// <summary>
		/// Quantity is an int with no lower bound; zero and negative values are stored unchanged.
		/// </summary>
		private int m_Quantity=0;
		private string m_Shop_ID="";
		private string m_Note="";
		private DateTime m_LastUpdated=DateTime.Now;

		public TakeOutDetailInfo () {}
        [DataMember]
		public virtual string ID { 
			get {return m_ID;} 
			set {m_ID = value;} 
		}
        [DataMember]
		public virtual string TakeOut_ID { 
			get {return m_TakeOut_ID;} 
			set {m_TakeOut_ID = value;} 
		}
        [DataMember]
		public virtual string ProductName { 
			get {return m_ProductName;} 
			set {m_ProductName = value;} 
		}
        [DataMember]
		public virtual string Product_ID { 
			get {return m_Product_ID;} 
			set {m_Product_ID = value;} 
		}
       [DataMember]
		public virtual int Quantity { 
			get {return m_Quantity;} 
			set {m_Quantity = value;} 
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
