/*
 * Groups five stock-related record lists into one serializable payload; CustomerRunData carries
 * the same five lists along with its customer and order lists. Each list starts empty on
 * construction and is exposed by reference through its getter.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class StockData
    {
        #region 字段

        /// <summary>
        /// Deserialization skips these initializers, so a list absent from the payload is null, not
        /// empty.
        /// </summary>
        private List<StockInfo> m_Stock = new List<StockInfo>();
        private List<StorageInfo> m_Storage = new List<StorageInfo>();
        private List<StorageDetailInfo> m_StorageDetail = new List<StorageDetailInfo>();
        private List<TakeOutInfo> m_TakeOut = new List<TakeOutInfo>();
        private List<TakeOutDetailInfo> m_TakeOutDetail = new List<TakeOutDetailInfo>();
        #endregion

        #region 属性
        /// <summary>
        /// The setter replaces the field with any list, including null; references callers already
        /// hold keep pointing at the old list.
        /// </summary>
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
