using System;
using System.Collections.Generic;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.Hosting;
using MELNEMEX.OrderWater.ServerSide;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    /// <summary>
    /// Hosts the data center as WindowsService does (the endpoint in this project's config) and
    /// calls it through the desktop app's DataCenterClient.
    /// </summary>
    public class DataCenterTests : IDisposable
    {
        private class CenterHost : WindowsService
        {
            public void Start() { OnStart(new string[0]); }
            public void Halt() { OnStop(); }
        }

        private readonly CenterHost host = new CenterHost();
        private readonly DataCenterClient client;

        public DataCenterTests()
        {
            host.Start();
            client = new DataCenterClient("selfHostEndpoint_http");
        }

        public void Dispose()
        {
            client.Close();
            host.Halt();
        }

        [Fact]
        public void GetShopInfo_ListsTheCentersShops()
        {
            ShopInfo shop = Data.Shop();

            Assert.Contains(client.GetShopInfo(), s => s.ID == shop.ID && s.ShopCode == shop.ShopCode);
        }

        [Fact]
        public void GetBasicData_SinceADate_CarriesWhatChangedThen_WithItsPackages()
        {
            ShopInfo shop = Data.Shop();
            ProductInfo product = Data.Product(8m, 12m);
            BLLFactory<Youhui>.Instance.Insert(new YouhuiInfo { ID = Data.NewId(), Name = "买10送1", Product_ID = product.ID, EndDate = DateTime.Now.AddDays(9) });

            BasicData data = client.GetBasicData(shop.ID, DateTime.Now.AddMinutes(-5));

            Assert.Equal(shop.ID, data.SystemData.Shop.ID);
            Assert.Contains(data.ProductData.Product, p => p.ID == product.ID);
            Assert.Contains(data.ProductData.Youhui, y => y.Product_ID == product.ID);
            Assert.DoesNotContain(client.GetBasicData(shop.ID, DateTime.Now.AddMinutes(5)).ProductData.Product, p => p.ID == product.ID);
            Assert.Null(client.GetBasicData(Data.NewId(), DateTime.Now));
        }

        [Fact]
        public void GetCustomerData_SinceADate_CarriesTheShopsOrders_UnknownShopGivesNull()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            OrderInfo old = Data.Order("old" + Data.NewId(), customer, 1m);
            old.LastUpdated = new DateTime(2020, 1, 1);
            OrderInfo recent = Data.Order("new" + Data.NewId(), customer, 2m);
            BLLFactory<Order>.Instance.Insert(old);
            BLLFactory<Order>.Instance.Insert(recent);

            CustomerRunData data = client.GetCustomerData(shop.ID, DateTime.Now.AddDays(-1));

            Assert.Equal(new[] { recent.ID }, data.Order.ConvertAll(o => o.ID));
            Assert.Single(data.Customer);
            Assert.Null(client.GetCustomerData(Data.NewId(), DateTime.Now));
        }

        [Fact]
        public void UpdateCustomerRunData_KeepsTheNewerCopy_UnknownShopGivesFalse()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            OrderInfo order = Data.Order("up" + Data.NewId(), customer, 5m);
            order.LastUpdated = new DateTime(2024, 3, 1);
            BLLFactory<Order>.Instance.Insert(order);

            order.Note = "older";
            order.LastUpdated = new DateTime(2024, 2, 1);
            OrderInfo fresh = Data.Order("up" + Data.NewId(), customer, 7m);
            Assert.True(client.UpdateCustomerRunData(shop.ID, new CustomerRunData { Order = new List<OrderInfo> { order, fresh } }));
            Assert.Equal("", BLLFactory<Order>.Instance.FindByID(order.ID).Note);
            Assert.NotNull(BLLFactory<Order>.Instance.FindByID(fresh.ID));

            order.Note = "newer";
            order.LastUpdated = new DateTime(2024, 4, 1);
            client.UpdateCustomerRunData(shop.ID, new CustomerRunData { Order = new List<OrderInfo> { order } });
            Assert.Equal("newer", BLLFactory<Order>.Instance.FindByID(order.ID).Note);

            Assert.False(client.UpdateCustomerRunData(Data.NewId(), new CustomerRunData()));
        }

        [Fact]
        public void Updates_TakeOnlyTheCallingShopsOwnRecords()
        {
            ShopInfo shop = Data.Shop(), other = Data.Shop();
            other.ShopName = "改名";
            other.LastUpdated = DateTime.Now.AddDays(1);
            OrderInfo foreign = Data.Order("x" + Data.NewId(), Data.Customer(other.ID), 5m);

            Assert.True(client.UpdateBasicData(shop.ID, new BasicData { SystemData = new SystemData { Shop = other } }));
            Assert.True(client.UpdateCustomerRunData(shop.ID, new CustomerRunData { Order = new List<OrderInfo> { foreign } }));

            Assert.Equal("分店", BLLFactory<Shop>.Instance.FindByID(other.ID).ShopName);
            Assert.Null(BLLFactory<Order>.Instance.FindByID(foreign.ID));
        }

        [Fact]
        public void UpdateBasicData_InsertsAndMergesTheShopsBasicData_UnknownShopGivesFalse()
        {
            ShopInfo shop = Data.Shop();
            ProductInfo product = new ProductInfo { ID = Data.NewId(), ProductName = "矿泉水", SalePrice = 3m };
            YouhuiInfo youhui = new YouhuiInfo { ID = Data.NewId(), Name = "套餐", Product_ID = product.ID };
            BasicData data = new BasicData { ProductData = new ProductData { Product = new List<ProductInfo> { product }, Youhui = new List<YouhuiInfo> { youhui } } };

            Assert.True(client.UpdateBasicData(shop.ID, data));

            Assert.Equal(3m, BLLFactory<Product>.Instance.FindByID(product.ID).SalePrice);
            Assert.NotNull(BLLFactory<Youhui>.Instance.FindByID(youhui.ID));
            Assert.False(client.UpdateBasicData(Data.NewId(), data));
        }
    }
}
