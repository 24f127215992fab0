/*
 * Describes one customer's trade balance for a shop as a WCF data contract: debts counted as
 * tickets, money and goods, remaining tickets, a payment amount and date, and a deposit. Every
 * member is a plain stored value with no checks and no cross-field arithmetic, so any totals have
 * to be computed by whoever fills the object.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class CustomerTradeInfo : MELNEMEX.OrderWater.Contract.BaseEntity{
		/// <summary>
		/// ID starts empty; unlike ComingCallInfo, nothing generates a key here.
		/// </summary>
		private string m_ID="";
		private string m_CustomerName="";
		private string m_Customer_Number="";
		private string m_Customer_ID="";
		/// <summary>
		/// Counters use int and money uses decimal. The setters accept zero and negative values
		/// alike, so nothing here enforces the sign of a debt.
		/// </summary>
		private int m_DebtTicket=0;
		private decimal m_DebtMoney=0;
		private int m_DebtGood=0;
		private int m_LeftTickets=0;
		private decimal m_PayMoney=0;
		/// <summary>
		/// Defaults to local time at construction, so an unfilled PayDate is indistinguishable from
		/// a payment dated at creation time.
		/// </summary>
		private DateTime m_PayDate=DateTime.Now;
		private decimal m_DepositMoney=0;
		private string m_Shop_ID="";
		private string m_Note="";
		private DateTime m_LastUpdated=DateTime.Now;

		public CustomerTradeInfo () {}

        [DataMember]
		public virtual string ID { 
			get {return m_ID;} 
			set {m_ID = value;} 
		}
        [DataMember]
		public virtual string CustomerName { 
			get {return m_CustomerName;} 
			set {m_CustomerName = value;} 
		}
        [DataMember]
		public virtual string Customer_Number { 
			get {return m_Customer_Number;} 
			set {m_Customer_Number = value;} 
		}
        [DataMember]
		public virtual string Customer_ID { 
			get {return m_Customer_ID;} 
			set {m_Customer_ID = value;} 
		}
       /// <summary>
       /// DebtTicket and LeftTickets are independent fields; setting one never adjusts the other.
       /// </summary>
       [DataMember]
		public virtual int DebtTicket { 
			get {return m_DebtTicket;} 
			set {m_DebtTicket = value;} 
		}
       [DataMember]
		public virtual decimal DebtMoney { 
			get {return m_DebtMoney;} 
			set {m_DebtMoney = value;} 
		}
       [DataMember]
		public virtual int DebtGood { 
			get {return m_DebtGood;} 
			set {m_DebtGood = value;} 
		}
       [DataMember]
		public virtual int LeftTickets { 
			get {return m_LeftTickets;} 
			set {m_LeftTickets = value;} 
		}
       [DataMember]
		public virtual decimal PayMoney { 
			get {return m_PayMoney;} 
			set {m_PayMoney = value;} 
		}
       [DataMember]
		public virtual DateTime PayDate { 
			get {return m_PayDate;} 
			set {m_PayDate = value;} 
		}
       [DataMember]
		public virtual decimal DepositMoney { 
			get {return m_DepositMoney;} 
			set {m_DepositMoney = value;} 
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
