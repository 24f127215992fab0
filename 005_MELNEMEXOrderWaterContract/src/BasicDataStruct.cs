/*
 * Bundles the reference lists a client needs to fill its lookup pages: one container holds
 * customer areas, customer types and alarm kinds, and the other holds product types, products,
 * manufacturers and Youhui entries. Both are WCF data contracts whose lists are created empty, so
 * a freshly built object serializes as empty collections rather than nulls.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MELNEMEX.OrderWater.Contract
{
    /// <summary>
    /// 客户模块基础数据
    /// 供查询客户资料页面绑定数据源
    /// </summary>
    [DataContract]
    public class CustomerBasicData
    {
        /// <summary>
        /// The initializer runs only when the object is constructed. DataContractSerializer skips
        /// it when deserializing, so a list missing from the payload comes back null, and the
        /// setter also accepts null.
        /// </summary>
        private List<CustomerAreaInfo> m_CustomerArea = new List<CustomerAreaInfo>();
        /// <summary>
        /// 客户片区
        /// </summary>
        [DataMember]
        public List<CustomerAreaInfo> CustomerArea
        {
            get { return m_CustomerArea; }
            set { m_CustomerArea = value; }
        }
        private List<CustomerTypeInfo> m_CustomerType = new List<CustomerTypeInfo>();
        /// <summary>
        /// 客户类型
        /// </summary>
        [DataMember]
        public List<CustomerTypeInfo> CustomerType
        {
            get { return m_CustomerType; }
            set { m_CustomerType = value; }
        }
        private List<CustomerAlarmInfo> m_CustomerAlarm = new List<CustomerAlarmInfo>();
        /// <summary>
        /// 客户提醒类型
        /// </summary>
        [DataMember]
        public List<CustomerAlarmInfo> CustomerAlarm
        {
            get { return m_CustomerAlarm; }
            set { m_CustomerAlarm = value; }
        }

    }

    /// <summary>
    /// 商品模块基础数据
    /// 供查询商品资料页面绑定数据源
    /// </summary>
    [DataContract]
    public class ProductData
    {
        /// <summary>
        /// As in CustomerBasicData, each list starts empty and the setter replaces it wholesale. A
        /// caller still holding the old list reference keeps seeing the old contents.
        /// </summary>
        private List<ProductTypeInfo> m_ProductType = new List<ProductTypeInfo>();
        /// <summary>
        /// 商品类型
        /// </summary>
        [DataMember]
        public List<ProductTypeInfo> ProductType
        {
            get { return m_ProductType; }
            set { m_ProductType = value; }
        }
        private List<ProductInfo> m_Product = new List<ProductInfo>();
        /// <summary>
        /// 商品
        /// </summary>
        [DataMember]
        public List<ProductInfo> Product
        {
            get { return m_Product; }
            set { m_Product = value; }
        }
        private List<ManufactureInfo> m_Manufacture = new List<ManufactureInfo>();
        /// <summary>
        /// 厂家
        /// </summary>
        [DataMember]
        public List<ManufactureInfo> Manufacture
        {
            get { return m_Manufacture; }
            set { m_Manufacture = value; }
        }
        /// <summary>
        /// The getter returns the live list, so adding YouhuiInfo entries to it changes this
        /// object's serialized content directly.
        /// </summary>
        private List<YouhuiInfo> m_Youhui = new List<YouhuiInfo>();
        /// <summary>
        /// 优惠
        /// </summary>
        [DataMember]
        public List<YouhuiInfo> Youhui
        {
            get { return m_Youhui; }
            set { m_Youhui = value; }
        }
    }
}
