/*
 * Describes one product line of a storage record, holding the product's type name, name and ID, a
 * quantity, stock money and sale money. It is tied to another record through the Storage_ID
 * string, and all values are plain stored fields marked for WCF serialization.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class StorageDetailInfo : MELNEMEX.OrderWater.Contract.BaseEntity
    {
        private string m_ID = "";
        private string m_Storage_ID = "";
        /// <summary>
        /// ProductType and ProductName are kept as strings alongside Product_ID; nothing here keeps
        /// them consistent with it.
        /// </summary>
        private string m_ProductType = "";
        private string m_ProductName = "";
        private string m_Product_ID = "";
        /// <summary>
        /// Quantity, StockMoney and SaleMoney are independent of one another. For example, 10 units
        /// with StockMoney 0 is accepted as is.
        /// </summary>
        private int m_Quantity = 0;
        private decimal m_StockMoney = 0;
        private decimal m_SaleMoney = 0;
        /// <summary>
        /// Unlike TakeOutDetailInfo, this line carries no Shop_ID of its own.
        /// </summary>
        private string m_Note = "";
        private DateTime m_LastUpdated = DateTime.Now;

        public StorageDetailInfo()
        {
        }
        [DataMember]
        public virtual string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        [DataMember]
        public virtual string Storage_ID
        {
            get { return m_Storage_ID; }
            set { m_Storage_ID = value; }
        }
        [DataMember]
        public virtual string ProductType
        {
            get { return m_ProductType; }
            set { m_ProductType = value; }
        }
        [DataMember]
        public virtual string ProductName
        {
            get { return m_ProductName; }
            set { m_ProductName = value; }
        }
        [DataMember]
        public virtual string Product_ID
        {
            get { return m_Product_ID; }
            set { m_Product_ID = value; }
        }
        [DataMember]
        public virtual int Quantity
        {
            get { return m_Quantity; }
            set { m_Quantity = value; }
        }
        [DataMember]
        public virtual decimal StockMoney
        {
            get { return m_StockMoney; }
            set { m_StockMoney = value; }
        }
        [DataMember]
        public virtual decimal SaleMoney
        {
            get { return m_SaleMoney; }
            set { m_SaleMoney = value; }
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
