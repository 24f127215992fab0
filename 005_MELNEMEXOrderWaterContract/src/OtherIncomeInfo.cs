/*
 * Records a miscellaneous income entry for a shop: project, operation type, unit, quantity, price
 * and amount, plus who entered it and when.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class OtherIncomeInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		private string m_ID="";
		private string m_Project="";
		/// <summary>
		/// OperateType is free text; no set of allowed values is checked here.
		/// </summary>
		private string m_OperateType="";
		private string m_Unit="";
		private int m_Quantity=0;
		private decimal m_Price=0;
		/// <summary>
		/// Amount is stored, not derived. With Quantity 3 and Price 2.50, Amount stays 0 until a
		/// caller sets it to 7.50 or to any other value.
		/// </summary>
		private decimal m_Amount=0;
		private string m_Operator="";
		/// <summary>
		/// OperateDate and LastUpdated both take local time at construction, so on a new object
		/// they match until one of them is changed.
		/// </summary>
		private DateTime m_OperateDate=DateTime.Now;
		private string m_Shop_ID="";
		private string m_Note="";
		private DateTime m_LastUpdated=DateTime.Now;

		public OtherIncomeInfo () {}

        [DataMember]
		public virtual string ID { 
			get {return m_ID;} 
			set {m_ID = value;} 
		}
        [DataMember]
		public virtual string Project { 
			get {return m_Project;} 
			set {m_Project = value;} 
		}
        [DataMember]
		public virtual string OperateType { 
			get {return m_OperateType;} 
			set {m_OperateType = value;} 
		}
        [DataMember]
		public virtual string Unit { 
			get {return m_Unit;} 
			set {m_Unit = value;} 
		}
       [DataMember]
		public virtual int Quantity { 
			get {return m_Quantity;} 
			set {m_Quantity = value;} 
		}
        [DataMember]
		public virtual decimal Price { 
			get {return m_Price;} 
			set {m_Price = value;} 
		}
        [DataMember]
		public virtual decimal Amount { 
			get {return m_Amount;} 
			set {m_Amount = value;} 
		}
        [DataMember]
		public virtual string Operator { 
			get {return m_Operator;} 
			set {m_Operator = value;} 
		}
        [DataMember]
		public virtual DateTime OperateDate { 
			get {return m_OperateDate;} 
			set {m_OperateDate = value;} 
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
