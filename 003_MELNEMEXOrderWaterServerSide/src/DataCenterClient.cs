/*
 * Calls a remote IDataCenter service through a WCF client proxy. Each operation passes its
 * arguments unchanged to the channel that ClientBase provides and returns the service's reply, so
 * shop lists, basic data and customer run data are read or written per shop GUID, the reads also
 * taking a last-updated time.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// The constructors only choose how the endpoint is found: from configuration by name, from a
    /// configured name with an overriding address, or from an explicit binding and address.
    /// </summary>
    public class DataCenterClient : ClientBase<IDataCenter>, IDataCenter
    {
        public DataCenterClient()
        {
        }

        public DataCenterClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public DataCenterClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public DataCenterClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public DataCenterClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public List<ShopInfo> GetShopInfo()
        {
            return base.Channel.GetShopInfo();
        }

        public BasicData GetBasicData(string shopGuid, DateTime LastUpdated)
        {
            return base.Channel.GetBasicData(shopGuid, LastUpdated);
        }

        public CustomerRunData GetCustomerData(string shopGuid, DateTime LastUpdated)
        {
            return base.Channel.GetCustomerData(shopGuid, LastUpdated);
        }

        public bool UpdateCustomerRunData(string shopGuid, CustomerRunData data)
        {
            return base.Channel.UpdateCustomerRunData(shopGuid, data);
        }

        public bool UpdateBasicData(string shopGuid, BasicData data)
        {
            return base.Channel.UpdateBasicData(shopGuid, data);
        }
    }
}
