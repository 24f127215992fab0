/*
 * Bundles fourteen typed lists into one serializable payload, so a whole batch of customer, order,
 * income and stock records can move in a single call. It does not derive from BaseEntity and holds
 * no logic; each property exposes its list directly. Every list starts empty, so a freshly built
 * instance serializes as empty collections rather than nulls. The last five lists match
 * StockData's members in name and element type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class CustomerRunData
    {
        #region 字段

        /// <summary>
        /// Initializers run only on normal construction; DataContractSerializer creates instances
        /// without them, so a list missing from incoming data stays null and callers must check
        /// before iterating.
        /// </summary>
        private List<ComingCallInfo> m_ComingCall = new List<ComingCallInfo>();
        private List<CustomerInfo> m_Customer = new List<CustomerInfo>();
        private List<TicketHistoryInfo> m_TicketHistory = new List<TicketHistoryInfo>();
        private List<CustomerTradeInfo> m_CustomerTrade = new List<CustomerTradeInfo>();
        private List<OrderInfo> m_Order = new List<OrderInfo>();
        private List<OrderDetailInfo> m_OrderDetail = new List<OrderDetailInfo>();
        private List<MaintenaceInfo> m_Maintenace = new List<MaintenaceInfo>();
        private List<BizIncomeInfo> m_BizIncome = new List<BizIncomeInfo>();
        private List<OtherIncomeInfo> m_OtherIncome = new List<OtherIncomeInfo>();
        private List<StockInfo> m_Stock = new List<StockInfo>();
        private List<StorageInfo> m_Storage = new List<StorageInfo>();
        private List<StorageDetailInfo> m_StorageDetail = new List<StorageDetailInfo>();
        private List<TakeOutInfo> m_TakeOut = new List<TakeOutInfo>();
        private List<TakeOutDetailInfo> m_TakeOutDetail = new List<TakeOutDetailInfo>();
        #endregion

        #region 属性

        /// <summary>
        /// Getters return the live list, not a copy, so adding items changes this object; setters
        /// replace the whole list and accept null.
        /// </summary>
        [DataMember]
        public List<MaintenaceInfo> Maintenace
        {
            get { return this.m_Maintenace; }
            set { this.m_Maintenace = value; }
        }
        /// <summary>
        /// No DataMember sets Order, so members go on the wire alphabetically; the order the
        /// properties are declared in here has no effect on that.
        /// </summary>
        [DataMember]
        public List<ComingCallInfo> ComingCall
        {
            get { return this.m_ComingCall; }
            set { this.m_ComingCall = value; }
        }
        [DataMember]
        public List<CustomerInfo> Customer
        {
            get { return this.m_Customer; }
            set { this.m_Customer = value; }
        }
        [DataMember]
        public List<TicketHistoryInfo> TicketHistory
        {
            get { return this.m_TicketHistory; }
            set { this.m_TicketHistory = value; }
        }
        [DataMember]
        public List<CustomerTradeInfo> CustomerTrade
        {
            get { return this.m_CustomerTrade; }
            set { this.m_CustomerTrade = value; }
        }
        [DataMember]
        public List<OrderInfo> Order
        {
            get { return this.m_Order; }
            set { this.m_Order = value; }
        }
        [DataMember]
        public List<OrderDetailInfo> OrderDetail
        {
            get { return this.m_OrderDetail; }
            set { this.m_OrderDetail = value; }
        }
        [DataMember]
        public List<BizIncomeInfo> BizIncome
        {
            get { return this.m_BizIncome; }
            set { this.m_BizIncome = value; }
        }
        [DataMember]
        public List<OtherIncomeInfo> OtherIncome
        {
            get { return this.m_OtherIncome; }
            set { this.m_OtherIncome = value; }
        }
        [DataMember]
        public List<StockInfo> Stock
        {
            get { return this.m_Stock; }
            set { this.m_Stock = value; }
        }
        [DataMember]
        public List<StorageInfo> Storage
        {
            get { return this.m_Storage; }
            set { this.m_Storage = value; }
        }
        [DataMember]
        public List<StorageDetailInfo> StorageDetail
        {
            get { return this.m_StorageDetail; }
            set { this.m_StorageDetail = value; }
        }
        [DataMember]
        public List<TakeOutInfo> TakeOut
        {
            get { return this.m_TakeOut; }
            set { this.m_TakeOut = value; }
        }
        [DataMember]
        public List<TakeOutDetailInfo> TakeOutDetail
        {
            get { return this.m_TakeOutDetail; }
            set { this.m_TakeOutDetail = value; }
        }
        #endregion
    }
}
