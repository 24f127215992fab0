/*
 * Gathers what the management side loads after login into one WCF data contract: the shop record,
 * login log entries, system messages and delivery workers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MELNEMEX.OrderWater.Contract
{
    /// <summary>
    /// 管理端系统基础数据
    /// 供系统登录后获取平台下系统基础数据使用
    /// </summary>
    [DataContract]
    public class SystemData
    {
        /// <summary>
        /// Shop alone starts null, so readers must check it before use; the three lists start
        /// empty.
        /// </summary>
        private ShopInfo m_Shop = null;
        /// <summary>
        /// 门店信息
        /// </summary>
        [DataMember]
        public ShopInfo Shop
        {
            get { return m_Shop; }
            set { m_Shop = value; }
        }
        /// <summary>
        /// The lists are empty only on construction. DataContractSerializer skips initializers, so
        /// a list absent from the payload arrives null.
        /// </summary>
        private List<LoginLogInfo> m_LoginLog = new List<LoginLogInfo>();
        /// <summary>
        /// 登录日志
        /// </summary>
        [DataMember]
        public List<LoginLogInfo> LoginLog
        {
            get { return m_LoginLog; }
            set { m_LoginLog = value; }
        }
        private List<SystemMessageInfo> m_SystemMessage = new List<SystemMessageInfo>();
        /// <summary>
        /// 系统消息
        /// </summary>
        [DataMember]
        public List<SystemMessageInfo> SystemMessage
        {
            get { return m_SystemMessage; }
            set { m_SystemMessage = value; }
        }
        private List<DeliverManInfo> m_DeliverMan = new List<DeliverManInfo>();
        /// <summary>
        /// 送货工
        /// </summary>
        [DataMember]
        public List<DeliverManInfo> DeliverMan
        {
            get { return m_DeliverMan; }
            set { m_DeliverMan = value; }
        }
     }
}
