using System;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using Xunit;

// The tests share one database; run them one at a time so counts and sums see only their own rows.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MELNEMEX.OrderWater.Tests
{
    /// <summary>
    /// Rows the tests make in the test database (orderwater_test), each under fresh IDs so that the
    /// tests don't see each other's rows.
    /// </summary>
    internal static class Data
    {
        public static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        public static ShopInfo Shop()
        {
            ShopInfo shop = new ShopInfo { ID = NewId(), ShopName = "分店", ShopCode = "T" + NewId().Substring(0, 6) };
            BLLFactory<Shop>.Instance.Insert(shop);
            return shop;
        }

        public static ProductInfo Product(decimal offerPrice, decimal salePrice)
        {
            ProductInfo product = new ProductInfo { ID = NewId(), ProductType = "桶装水", ProductName = "水" + NewId().Substring(0, 8), OfferPrice = offerPrice, SalePrice = salePrice };
            BLLFactory<Product>.Instance.Insert(product);
            return product;
        }

        public static CustomerInfo Customer(string shopId)
        {
            CustomerInfo customer = new CustomerInfo { ID = NewId(), Number = "C" + NewId().Substring(0, 8), Name = "张三", Shop_ID = shopId };
            BLLFactory<Customer>.Instance.Insert(customer);
            return customer;
        }

        public static StockInfo Stock(string shopId, ProductInfo product, int amount, int low, int high)
        {
            StockInfo stock = new StockInfo { ID = NewId(), Shop_ID = shopId, Product_ID = product.ID, ProductName = product.ProductName, StockAmount = amount, StockMoney = amount * product.OfferPrice, SaleMoney = amount * product.SalePrice, LowWarning = low, HighWarning = high };
            BLLFactory<Stock>.Instance.Insert(stock);
            return stock;
        }

        public static OrderDetailInfo Line(string orderNumber, string shopId, ProductInfo product, int quantity)
        {
            return new OrderDetailInfo { ID = NewId(), OrderNumber = orderNumber, Shop_ID = shopId, Product_ID = product.ID, ProductName = product.ProductName, ProductType = product.ProductType, SalePrice = product.SalePrice, OfferPrice = product.OfferPrice, Quantity = quantity, Discount = 1.0 };
        }

        public static OrderInfo Order(string orderNumber, CustomerInfo customer, decimal shishou)
        {
            return new OrderInfo { ID = NewId(), OrderNumber = orderNumber, Customer_ID = customer.ID, CustomerNumber = customer.Number, CustomerName = customer.Name, Shop_ID = customer.Shop_ID, Yinshou = shishou, Shishou = shishou, ShipTelephone = "13800000000" };
        }
    }
}
