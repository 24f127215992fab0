/*
 * Holds the stock position of one product in one shop: the quantity on hand, stock money and sale
 * money, and low and high warning thresholds.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class StockInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		private string m_ID="";
		private string m_ProductName="";
		private string m_Product_ID="";
		/// <summary>
		/// StockAmount is an int count that this class only stores; nothing here adds or subtracts
		/// from it.
		/// </summary>
		private int m_StockAmount=0;
		private decimal m_StockMoney=0;
		private decimal m_SaleMoney=0;
		/// <summary>
		/// Both thresholds default to 0 and are stored only. Nothing checks that LowWarning is
		/// below HighWarning or compares either of them with StockAmount.
		/// </summary>
		private int m_LowWarning=0;
		private int m_HighWarning=0;
		private string m_Shop_ID="";
		private string m_Note="";
		/// <summary>
		/// Set from local time at construction.
		/// </summary>
		private DateTime m_LastUpdated=DateTime.Now;

		public StockInfo () {}
        [DataMember]
		public virtual string ID { 
			get {return m_ID;} 
			set {m_ID = value;} 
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
		public virtual int StockAmount { 
			get {return m_StockAmount;} 
			set {m_StockAmount = value;} 
		}
        [DataMember]
		public virtual decimal StockMoney { 
			get {return m_StockMoney;} 
			set {m_StockMoney = value;} 
		}
        [DataMember]
		public virtual decimal SaleMoney { 
			get {return m_SaleMoney;} 
			set {m_SaleMoney = value;} 
		}
        [DataMember]
		public virtual int LowWarning { 
			get {return m_LowWarning;} 
			set {m_LowWarning = value;} 
		}
        [DataMember]
		public virtual int HighWarning { 
			get {return m_HighWarning;} 
			set {m_HighWarning = value;} 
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
