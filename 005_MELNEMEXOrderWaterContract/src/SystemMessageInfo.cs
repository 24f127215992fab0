/*
 * Carries a system message, made up of a title, content and last-updated time, to clients;
 * SystemData.SystemMessage holds a list of them.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
    [DataContract]
    public class SystemMessageInfo : MELNEMEX.OrderWater.Contract.BaseEntity
    {
        /// <summary>
        /// Each new message gets a fresh GUID string as its key, as ComingCallInfo does, so two
        /// unsaved messages never share an ID unless one is assigned.
        /// </summary>
        private string m_ID = Guid.NewGuid().ToString();
        private string m_Title = "";
        private string m_Content = "";
        private DateTime m_LastUpdated = DateTime.Now;

        public SystemMessageInfo()
        {
        }
        [DataMember]
        public virtual string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        [DataMember]
        public virtual string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        [DataMember]
        public virtual string Content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }
        [DataMember]
        public virtual DateTime LastUpdated
        {
            get { return m_LastUpdated; }
            set { m_LastUpdated = value; }
        }
    }
}
