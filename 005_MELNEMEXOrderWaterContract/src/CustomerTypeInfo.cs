/*
 * Describes one customer type and its discount as a WCF data contract. Each of the five properties
 * is a virtual, serialized wrapper over a private field, with no checks.
 */
using System;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class CustomerTypeInfo : BaseEntity
    {
        #region Model

        private string m_ID = "";
        private string m_CustomerType = "";
        /// <summary>
        /// Starts at 0 and accepts any double, negative or above 1 included. Nothing here fixes
        /// whether it is a rate or a percentage, so callers must agree on the scale.
        /// </summary>
        private double m_Discount = 0;
        private string m_Note = "";
        /// <summary>
        /// Captured from the local clock at construction, so set it explicitly to record a real
        /// update.
        /// </summary>
        private DateTime m_LastUpdated = DateTime.Now;
        /// <summary>
        /// 流水号
        /// </summary>
        [DataMember]
        public virtual string ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }
        /// <summary>
        /// 客户类型
        /// </summary>
        [DataMember]
        public virtual string CustomerType
        {
            set { m_CustomerType = value; }
            get { return m_CustomerType; }
        }
        /// <summary>
        /// 折扣
        /// </summary>
        [DataMember]
        public virtual double Discount
        {
            set { m_Discount = value; }
            get { return m_Discount; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public virtual string Note
        {
            set { m_Note = value; }
            get { return m_Note; }
        }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        [DataMember]
        public virtual DateTime LastUpdated
        {
            set { m_LastUpdated = value; }
            get { return m_LastUpdated; }
        }
        #endregion Model

    }
}
