/*
 * Declares the WCF service a client calls to list shops, to read a shop's basic and customer data
 * given a DateTime argument, and to write them back with a bool result. The file also defines the
 * OrderStatus enum that orders carry.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;


namespace MELNEMEX.OrderWater.Contract
{
	[ServiceContract]
  public interface IDataCenter
	{
      [OperationContract]
        List<ShopInfo> GetShopInfo();

      [OperationContract]
        BasicData GetBasicData(string shopGuid, DateTime LastUpdated);

      [OperationContract]
        CustomerRunData GetCustomerData(string shopGuid, DateTime LastUpdated);

        [OperationContract]
        bool UpdateBasicData(string shopGuid,BasicData data);
    
      [OperationContract]
        bool UpdateCustomerRunData(string shopGuid, CustomerRunData data);
	}

     [Flags]
    [DataContract]
    public enum OrderStatus
    {
        [EnumMember]
        执行中,
        [EnumMember]
        发货中,
        [EnumMember]
        执行完毕,
        [EnumMember]
        已取消
    }


}
