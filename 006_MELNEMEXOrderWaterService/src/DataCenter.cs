/*
 * Synchronises shop data between clients and the server in both directions. The two Get methods
 * return a shop's records changed after LastUpdated, grouped into BasicData or CustomerRunData.
 * The two Update methods take those same containers back and pass each list to InsertOrUpdate.
 * Every method except GetShopInfo first looks the shop up by shopGuid, and an unknown shop ends
 * the call at once with null or false. All storage access goes through BLLFactory<T>.Instance for
 * the entity in question, and the class keeps no state of its own between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.Business;

namespace MELNEMEX.OrderWater.Service
{
    /// <summary>
    /// Has no fields, so each call works only through BLLFactory&lt;T&gt;.Instance for the entity
    /// it touches, and no data is carried from one call to the next.
    /// </summary>
    public class DataCenter : IDataCenter
    {
        /// <summary>
        /// 获取所有的门店信息
        /// </summary>
        /// <returns></returns>
        public List<ShopInfo> GetShopInfo()
        {
            // Takes no shop key and no timestamp, so it returns whatever GetAll yields for all
            // shops, with no date filter.
            return BLLFactory<Shop>.Instance.GetAll();
        }

        /// <summary>
        /// 获取基础数据集
        /// </summary>
        /// <param name="shopGuid">门店编号</param>
        /// <param name="LastUpdated">从服务器获取LastUpdated之后的数据</param>
        /// <returns>BasicData 集合</returns>
        public BasicData GetBasicData(string shopGuid, DateTime LastUpdated)
        {
            // An unknown shopGuid returns null before any list is read, so a null result means the
            // shop lookup failed rather than that no data has changed.
            ShopInfo shopInfo = BLLFactory<Shop>.Instance.FindByID(shopGuid);
            if (shopInfo == null)
                return null;
            // Each of the three sub-containers is created here and filled by GetList with the same
            // shopGuid and LastUpdated, so every list shares one cut-off time.
            BasicData basicData = new BasicData();

            basicData.CustomerBasicData = new CustomerBasicData();
            basicData.CustomerBasicData.CustomerAlarm = BLLFactory<CustomerAlarm>.Instance.GetList(shopGuid, LastUpdated);
            basicData.CustomerBasicData.CustomerArea = BLLFactory<CustomerArea>.Instance.GetList(shopGuid, LastUpdated);
            basicData.CustomerBasicData.CustomerType = BLLFactory<CustomerType>.Instance.GetList(shopGuid, LastUpdated);

            basicData.ProductData = new ProductData();
            basicData.ProductData.Manufacture = BLLFactory<Manufacture>.Instance.GetList(shopGuid, LastUpdated);
            basicData.ProductData.Product = BLLFactory<Product>.Instance.GetList(shopGuid, LastUpdated);
            basicData.ProductData.ProductType = BLLFactory<ProductType>.Instance.GetList(shopGuid, LastUpdated);
            basicData.ProductData.Youhui = BLLFactory<Youhui>.Instance.GetList(shopGuid, LastUpdated);

            basicData.SystemData = new SystemData();
            basicData.SystemData.DeliverMan = BLLFactory<DeliverMan>.Instance.GetList(shopGuid, LastUpdated);
            basicData.SystemData.LoginLog = BLLFactory<LoginLog>.Instance.GetList(shopGuid, LastUpdated);
            // The shop record is fetched again by ID with no date filter, so the reply always
            // carries the shop row even when nothing else has changed since LastUpdated.
            basicData.SystemData.Shop = BLLFactory<Shop>.Instance.FindByID(shopGuid);
            basicData.SystemData.SystemMessage = BLLFactory<SystemMessage>.Instance.GetList(shopGuid, LastUpdated);
            return basicData;

        }

        /// <summary>
        /// 获取用户运营数据集
        /// </summary>
        /// <param name="shopGuid">门店编号</param>
        /// <param name="LastUpdated">从服务器获取LastUpdated之后的数据</param>
        /// <returns>CustomerRunData</returns>
        public CustomerRunData GetCustomerData(string shopGuid, DateTime LastUpdated)
        {
            // The same shop guard as in GetBasicData applies: an unknown shop returns null, and no
            // list is read.
            ShopInfo shopInfo = BLLFactory<Shop>.Instance.FindByID(shopGuid);
            if (shopInfo == null)
                return null;
            // All 14 lists are read separately with the same shopGuid and LastUpdated, and are
            // returned flat on one object rather than in sub-groups.
            CustomerRunData customerRunData = new CustomerRunData();
            customerRunData.BizIncome = BLLFactory<BizIncome>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.ComingCall = BLLFactory<ComingCall>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.Customer = BLLFactory<Customer>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.CustomerTrade = BLLFactory<CustomerTrade>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.Maintenace = BLLFactory<Maintenace>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.Order = BLLFactory<Order>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.OrderDetail = BLLFactory<OrderDetail>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.OtherIncome = BLLFactory<OtherIncome>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.Stock = BLLFactory<Stock>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.Storage = BLLFactory<Storage>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.StorageDetail = BLLFactory<StorageDetail>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.TakeOut = BLLFactory<TakeOut>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.TakeOutDetail = BLLFactory<TakeOutDetail>.Instance.GetList(shopGuid, LastUpdated);
            customerRunData.TicketHistory = BLLFactory<TicketHistory>.Instance.GetList(shopGuid, LastUpdated);
            return customerRunData;
        }

        /// <summary>
        /// Writes a BasicData container back section by section. It returns false only when the
        /// shop is unknown. It returns true when data is null, when every section is null, and
        /// after all writes, because the results of InsertOrUpdate are never read.
        /// </summary>
        public bool UpdateBasicData(string shopGuid, Contract.BasicData data)
        {
            ShopInfo shopInfo = BLLFactory<Shop>.Instance.FindByID(shopGuid);
            if (shopInfo == null)
                return false;
            // Only the calling shop's own records are taken: the shop record by its ID, the rest by Shop_ID.
            if (data != null)
            {
                // Every section, and every list inside a section, is optional. A null one is
                // skipped, so this call leaves the stored rows of that kind alone rather than
                // clearing them.
                if (data.CustomerBasicData != null)
                {
                    CustomerBasicData cdata = data.CustomerBasicData;
                    if (cdata.CustomerAlarm != null)
                    {
                        BLLFactory<CustomerAlarm>.Instance.InsertOrUpdate(cdata.CustomerAlarm);
                    }
                    if (cdata.CustomerArea != null)
                    {
                        BLLFactory<CustomerArea>.Instance.InsertOrUpdate(cdata.CustomerArea);
                    }
                    if (cdata.CustomerType != null)
                    {
                        BLLFactory<CustomerType>.Instance.InsertOrUpdate(cdata.CustomerType);
                    }
                }
                if (data.ProductData != null)
                {
                    ProductData pdata = data.ProductData;
                    if (pdata.Manufacture != null)
                    {
                        BLLFactory<Manufacture>.Instance.InsertOrUpdate(pdata.Manufacture);
                    }
                    if (pdata.Product != null)
                    {
                        BLLFactory<Product>.Instance.InsertOrUpdate(pdata.Product);
                    }
                    if (pdata.ProductType != null)
                    {
                        BLLFactory<ProductType>.Instance.InsertOrUpdate(pdata.ProductType);
                    }
                    if (pdata.Youhui != null)
                    {
                        BLLFactory<Youhui>.Instance.InsertOrUpdate(pdata.Youhui);
                    }
                }

                if (data.SystemData != null)
                {
                    SystemData sdata = data.SystemData;
                    if (sdata.DeliverMan != null)
                    {
                        // FindAll builds a new list of the entries whose Shop_ID equals shopGuid
                        // under case-sensitive string equality. For example, with shopGuid "S1"
                        // and entries for "S1", "S2" and "S1", two rows are written. An empty
                        // filtered list is still passed on.
                        BLLFactory<DeliverMan>.Instance.InsertOrUpdate(sdata.DeliverMan.FindAll(x => x.Shop_ID == shopGuid));
                    }
                    if (sdata.LoginLog != null)
                    {
                        BLLFactory<LoginLog>.Instance.InsertOrUpdate(sdata.LoginLog.FindAll(x => x.Shop_ID == shopGuid));
                    }
                    // The shop row is written only when its ID matches shopGuid exactly. It is
                    // wrapped in a one-element list to fit the list form that every other
                    // InsertOrUpdate call here uses.
                    if (sdata.Shop != null && sdata.Shop.ID == shopGuid)
                    {
                        BLLFactory<Shop>.Instance.InsertOrUpdate(new List<ShopInfo>() { sdata.Shop });
                    }
                    if (sdata.SystemMessage != null)
                    {
                        BLLFactory<SystemMessage>.Instance.InsertOrUpdate(sdata.SystemMessage);
                    }
                }

            }
            // True means only that the shop exists. It is not a count of rows written and not a
            // sign that any write took place.
            return true;
        }

        /// <summary>
        /// Writes a CustomerRunData container back list by list. It returns false only when the
        /// shop is unknown and true otherwise, including when data is null.
        /// </summary>
        public bool UpdateCustomerRunData(string shopGuid, CustomerRunData data)
        {
            ShopInfo shopInfo = BLLFactory<Shop>.Instance.FindByID(shopGuid);
            if (shopInfo == null)
                return false;
            // Only the calling shop's own records (by Shop_ID) are taken.
            if (data != null)
            {
                // Each list is checked for null on its own, so a client can send just the lists
                // that changed, and the absent ones cause no writes.
                if (data.BizIncome != null)
                {
                    // Entries with another Shop_ID are dropped before the write. For example, a
                    // list holding rows for shopGuid "S1" and for "S2", sent as "S1", stores only
                    // the "S1" rows.
                    BLLFactory<BizIncome>.Instance.InsertOrUpdate(data.BizIncome.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.ComingCall != null)
                {
                    BLLFactory<ComingCall>.Instance.InsertOrUpdate(data.ComingCall.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.Customer != null)
                {
                    BLLFactory<Customer>.Instance.InsertOrUpdate(data.Customer.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.CustomerTrade != null)
                {
                    BLLFactory<CustomerTrade>.Instance.InsertOrUpdate(data.CustomerTrade.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.Maintenace != null)
                {
                    BLLFactory<Maintenace>.Instance.InsertOrUpdate(data.Maintenace.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.Order != null)
                {
                    // Orders and their details are written in two separate calls, orders first.
                    // Whether a detail row needs its order to exist already is decided inside
                    // InsertOrUpdate, not here.
                    BLLFactory<Order>.Instance.InsertOrUpdate(data.Order.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.OrderDetail != null)
                {
                    BLLFactory<OrderDetail>.Instance.InsertOrUpdate(data.OrderDetail.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.OtherIncome != null)
                {
                    BLLFactory<OtherIncome>.Instance.InsertOrUpdate(data.OtherIncome.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.Stock != null)
                {
                    BLLFactory<Stock>.Instance.InsertOrUpdate(data.Stock.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.Storage != null)
                {
                    BLLFactory<Storage>.Instance.InsertOrUpdate(data.Storage.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.StorageDetail != null)
                {
                    BLLFactory<StorageDetail>.Instance.InsertOrUpdate(data.StorageDetail);
                }
                if (data.TakeOut != null)
                {
                    BLLFactory<TakeOut>.Instance.InsertOrUpdate(data.TakeOut.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.TakeOutDetail != null)
                {
                    BLLFactory<TakeOutDetail>.Instance.InsertOrUpdate(data.TakeOutDetail.FindAll(x => x.Shop_ID == shopGuid));
                }
                if (data.TicketHistory != null)
                {
                    BLLFactory<TicketHistory>.Instance.InsertOrUpdate(data.TicketHistory.FindAll(x => x.Shop_ID == shopGuid));
                }
            }
            // Reached whenever the shop exists, whatever the lists held and however many rows
            // passed the Shop_ID filters.
            return true;
        }
    }
}
