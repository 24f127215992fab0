/*
 * Holds one order header as a WCF data contract: customer, amounts, dates, delivery window,
 * payment and status enums, shipping details and shop. Each property is a virtual getter and
 * setter over a private field. None of them computes or checks another, so amounts, dates and
 * status changes are whatever callers store. The two enum defaults are chosen differently: status
 * starts at its zero member, payment at its last member.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    [ServiceKnownType(typeof(OrderStatus))]
    [ServiceKnownType(typeof(PaymentType))]
	public class OrderInfo:BaseEntity
	{
		#region Model
		private string m_ID="";
		private string m_OrderNumber="";
		private string m_Customer_ID="";
		private string m_CustomerNumber="";
		private string m_CustomerName="";
		/// <summary>
		/// Yinshou and Shishou both start at 0m and are independent. Nothing here derives one from
		/// the other or from detail lines.
		/// </summary>
		private decimal m_Yinshou=Convert.ToDecimal(0.0);
		private decimal m_Shishou=Convert.ToDecimal(0.0);
		private string m_Operator="";
		/// <summary>
		/// OrderDate and RequiredDate both take the local clock at construction, so a new order is
		/// due the moment it is created until RequiredDate is set.
		/// </summary>
		private DateTime m_OrderDate=DateTime.Now;
		private DateTime m_RequiredDate=DateTime.Now;
		private string m_DeliverMan="";
		/// <summary>
		/// The delivery window fields have no initializer, so unlike the other dates they start at
		/// DateTime.MinValue. Start and end are not checked against each other.
		/// </summary>
		private DateTime m_DeliverDateStart;
		private DateTime m_DeliverDateEnd;
		/// <summary>
		/// 其他 is the last of the seven PaymentType members, value 6, so a new order reports it. A
		/// payment member missing from serialized data instead yields 0, which is 回票.
		/// </summary>
		private PaymentType m_PaymentType= PaymentType.其他;
		/// <summary>
		/// 执行中 is the first OrderStatus member, value 0, so this initializer matches the enum's
		/// default value.
		/// </summary>
		private OrderStatus m_OrderStatus= OrderStatus.执行中;
		private string m_ShipRegion="";
		private string m_ShipAddress="";
		private string m_ShipTelephone="";
		private string m_Shop_ID="";
		private string m_Note="";
		/// <summary>
		/// Read by a separate DateTime.Now call from OrderDate, so the two can differ slightly on a
		/// new order.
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
		/// 订单号
		/// </summary>
        [DataMember]
		public virtual string OrderNumber
		{
			set{ m_OrderNumber=value;}
			get{return m_OrderNumber;}
		}
		/// <summary>
		/// 客户编号
		/// </summary>
        [DataMember]
		public virtual string Customer_ID
		{
			set{ m_Customer_ID=value;}
			get{return m_Customer_ID;}
		}
		/// <summary>
		/// 客户标示
		/// </summary>
        [DataMember]
		public virtual string CustomerNumber
		{
			set{ m_CustomerNumber=value;}
			get{return m_CustomerNumber;}
		}
		/// <summary>
		/// 客户名称
		/// </summary>
        [DataMember]
		public virtual string CustomerName
		{
			set{ m_CustomerName=value;}
			get{return m_CustomerName;}
		}
		/// <summary>
		/// 应收
		/// </summary>
        [DataMember]
		public virtual decimal Yinshou
		{
			set{ m_Yinshou=value;}
			get{return m_Yinshou;}
		}
		/// <summary>
		/// 实收
		/// </summary>
        [DataMember]
		public virtual decimal Shishou
		{
			set{ m_Shishou=value;}
			get{return m_Shishou;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
        [DataMember]
		public virtual string Operator
		{
			set{ m_Operator=value;}
			get{return m_Operator;}
		}
		/// <summary>
		/// 开单日期
		/// </summary>
        [DataMember]
		public virtual DateTime OrderDate
		{
			set{ m_OrderDate=value;}
			get{return m_OrderDate;}
		}
		/// <summary>
		/// 要求到货日期
		/// </summary>
        [DataMember]
		public virtual DateTime RequiredDate
		{
			set{ m_RequiredDate=value;}
			get{return m_RequiredDate;}
		}
		/// <summary>
		/// 送货员
		/// </summary>
        [DataMember]
        public virtual string DeliverMan
		{
			set{ m_DeliverMan=value;}
			get{return m_DeliverMan;}
		}
		/// <summary>
		/// 送达时间  开始
		/// </summary>
        [DataMember]
		public virtual DateTime DeliverDateStart
		{
			set{ m_DeliverDateStart=value;}
			get{return m_DeliverDateStart;}
		}
		/// <summary>
		/// 送达时间结束
		/// </summary>
        [DataMember]
		public virtual DateTime DeliverDateEnd
		{
			set{ m_DeliverDateEnd=value;}
			get{return m_DeliverDateEnd;}
		}
		/// <summary>
		/// 付款类型   回票  现金 欠票 签单 预收款 月结 其它
		/// </summary>
        [DataMember]
		public virtual PaymentType PaymentType
		{
			set{ m_PaymentType=value;}
			get{return m_PaymentType;}
		}
		/// <summary>
		/// 订单状态   执行中  发货中 执行完毕 已取消
		/// </summary>
        [DataMember]
		public virtual OrderStatus OrderStatus
		{
			set{ m_OrderStatus=value;}
			get{return m_OrderStatus;}
		}
		/// <summary>
		/// 送达地区
		/// </summary>
        [DataMember]
        public virtual string ShipRegion
		{
			set{ m_ShipRegion=value;}
			get{return m_ShipRegion;}
		}
		/// <summary>
		/// 地址
		/// </summary>
        [DataMember]
		public virtual string ShipAddress
		{
			set{ m_ShipAddress=value;}
			get{return m_ShipAddress;}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
        [DataMember]
		public virtual string ShipTelephone
		{
			set{ m_ShipTelephone=value;}
			get{return m_ShipTelephone;}
		}
		/// <summary>
		/// 商铺编号
		/// </summary>
        [DataMember]
		public virtual string Shop_ID
		{
			set{ m_Shop_ID=value;}
			get{return m_Shop_ID;}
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
