/*
 * Represents a delivery order as it moves through dispatch: order number, the Yinshou and Shishou
 * amounts, operator, order date, delivery worker, a delivery time window, status, ship region and
 * shop. Each property is a direct field accessor marked for WCF serialization. Status and amounts
 * therefore change only when a caller sets them.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class DelivingInfo : MELNEMEX.OrderWater.Contract.BaseEntity
    {
        private string m_ID = "";
        private string m_OrderNumber = "";
        /// <summary>
        /// Yinshou and Shishou are stored independently; nothing here compares or subtracts them.
        /// </summary>
        private decimal m_Yinshou = 0;
        private decimal m_Shishou = 0;
        private string m_Operator = "";
        private DateTime m_OrderDate = DateTime.Now;
        private string m_DeliverMan = "";
        /// <summary>
        /// These two fields have no initializer, so DeliverDateStart and DeliverDateEnd default to
        /// DateTime.MinValue. The other dates start at DateTime.Now, which means an unset window
        /// shows up as that minimum value.
        /// </summary>
        private DateTime m_DeliverDateStart;
        private DateTime m_DeliverDateEnd;
        /// <summary>
        /// A new object starts in OrderStatus.执行中. DataContractSerializer skips field initializers,
        /// so a deserialized instance takes its status from the payload, or the enum's zero value
        /// if the member is absent.
        /// </summary>
        private OrderStatus m_OrderStatus = OrderStatus.执行中;
        private string m_ShipRegion = "";
        private string m_Shop_ID = "";
        private string m_Note = "";
        private DateTime m_LastUpdated = DateTime.Now;

        public DelivingInfo()
        {
        }
        [DataMember]
        public virtual string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        [DataMember]
        public virtual string OrderNumber
        {
            get { return m_OrderNumber; }
            set { m_OrderNumber = value; }
        }
        [DataMember]
        public virtual decimal Yinshou
        {
            get { return m_Yinshou; }
            set { m_Yinshou = value; }
        }
        [DataMember]
        public virtual decimal Shishou
        {
            get { return m_Shishou; }
            set { m_Shishou = value; }
        }
        [DataMember]
        public virtual string Operator
        {
            get { return m_Operator; }
            set { m_Operator = value; }
        }
        [DataMember]
        public virtual DateTime OrderDate
        {
            get { return m_OrderDate; }
            set { m_OrderDate = value; }
        }
       /// <summary>
       /// DeliverMan is held as a plain string with no lookup or validation.
       /// </summary>
       [DataMember]
        public virtual string DeliverMan
        {
            get { return m_DeliverMan; }
            set { m_DeliverMan = value; }
        }
       [DataMember]
        public virtual DateTime DeliverDateStart
        {
            get { return m_DeliverDateStart; }
            set { m_DeliverDateStart = value; }
        }
       /// <summary>
       /// Nothing enforces DeliverDateEnd being later than DeliverDateStart.
       /// </summary>
       [DataMember]
        public virtual DateTime DeliverDateEnd
        {
            get { return m_DeliverDateEnd; }
            set { m_DeliverDateEnd = value; }
        }
       [DataMember]
        public virtual OrderStatus OrderStatus
        {
            get { return m_OrderStatus; }
            set { m_OrderStatus = value; }
        }
       [DataMember]
        public virtual string ShipRegion
        {
            get { return m_ShipRegion; }
            set { m_ShipRegion = value; }
        }
       [DataMember]
        public virtual string Shop_ID
        {
            get { return m_Shop_ID; }
            set { m_Shop_ID = value; }
        }
       [DataMember]
        public virtual string Note
        {
            get { return m_Note; }
            set { m_Note = value; }
        }
       [DataMember]
        public virtual DateTime LastUpdated
        {
            get { return m_LastUpdated; }
            set { m_LastUpdated = value; }
        }
    }
}
