/*
 * Records one login event as a data contract: the user's identifiers, the shop, a note and a
 * timestamp.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace MELNEMEX.OrderWater.Contract
{
	/// <summary>
	/// 登陆日志
	/// </summary>
	[DataContract]
	public class LoginLogInfo : BaseEntity
	{
		#region 字段
		private string m_ID="";
		private string m_User_ID="";
		private string m_LoginName="";
		private string m_RealName="";
		private string m_Shop_ID="";
		private string m_Note=""; 
        /// <summary>
        /// Defaults to the local construction time; assign it explicitly to record the actual login
        /// moment.
        /// </summary>
        private DateTime m_LastUpdated = DateTime.Now;
		#endregion

		#region 属性
		[DataMember]
		public virtual string ID
		{
			get{return this.m_ID;}
			set{this.m_ID=value;}
		}
		[DataMember]
		public virtual string User_ID
		{
			get{return this.m_User_ID;}
			set{this.m_User_ID=value;}
		}
		[DataMember]
		public virtual string LoginName
		{
			get{return this.m_LoginName;}
			set{this.m_LoginName=value;}
		}
		/// <summary>
		/// Has no DataMember attribute, so it is not serialized; after a round trip it arrives
		/// null, because deserialization skips the empty-string initializer.
		/// </summary>
		public virtual string RealName
		{
			get{return this.m_RealName;}
			set{this.m_RealName=value;}
		}
		[DataMember]
		public virtual string Shop_ID
		{
			get{return this.m_Shop_ID;}
			set{this.m_Shop_ID=value;}
		}
		[DataMember]
		public virtual string Note
		{
			get{return this.m_Note;}
			set{this.m_Note=value;}
		}
		[DataMember]
        public virtual DateTime LastUpdated
		{
			get{return this.m_LastUpdated;}
			set{this.m_LastUpdated=value;}
		}
		#endregion
	}
}
