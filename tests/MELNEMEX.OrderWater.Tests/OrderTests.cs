/*
 * Checks the Order business class and the date-based sync reads directly, without any forms. Each
 * test makes its own shop through Data, so reads by shop only see that test's rows. Numbers come
 * from GenerateOrderNumber before each save. The culture test changes the thread's culture and
 * restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.Pager.Entity;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    public class OrderTests
    {
        private readonly Order orders = BLLFactory<Order>.Instance;

        [Fact]
        public void SaveOrder_StoresHeaderAndLines_AndDeleteOrderRemovesBoth()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            ProductInfo product = Data.Product(8m, 12m);
            string number = orders.GenerateOrderNumber(shop.ID);

            // SaveOrder writes the header and its lines together and returns true on success.
            Assert.True(orders.SaveOrder(Data.Order(number, customer, 36m), new List<OrderDetailInfo> { Data.Line(number, shop.ID, product, 3) }));

            OrderInfo saved = orders.GetOrderByNumber(number);
            Assert.Equal(customer.ID, saved.Customer_ID);
            Assert.Equal(OrderStatus.执行中, saved.OrderStatus);
            Assert.Equal(3, orders.GetOrderDetail(number)[0].Quantity);

            // Deleting by number removes the lines as well as the header.
            Assert.True(orders.DeleteOrder(number));
            Assert.Null(orders.GetOrderByNumber(number));
            Assert.Empty(orders.GetOrderDetail(number));
        }

        [Fact]
        public void SaveOrder_RefusesARepeatedOrderNumber_AndWritesNothing()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            ProductInfo product = Data.Product(8m, 12m);
            string number = orders.GenerateOrderNumber(shop.ID);
            orders.SaveOrder(Data.Order(number, customer, 12m), new List<OrderDetailInfo> { Data.Line(number, shop.ID, product, 1) });

            // A repeated number must throw. The first order's single line must remain the only
            // line stored under that number.
            Assert.Throws<Exception>(() => orders.SaveOrder(Data.Order(number, customer, 24m), new List<OrderDetailInfo> { Data.Line(number, shop.ID, product, 2) }));
            Assert.Single(orders.GetOrderDetail(number));
        }

        [Fact]
        public void GenerateOrderNumber_IsNewForEachSavedOrderOfTheShop()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            string first = orders.GenerateOrderNumber(shop.ID);
            // An order with no lines is enough to use up the first number.
            orders.SaveOrder(Data.Order(first, customer, 0m), new List<OrderDetailInfo>());

            string second = orders.GenerateOrderNumber(shop.ID);

            Assert.StartsWith(shop.ShopCode, first);
            Assert.NotEqual(first, second);
            // The next number must not be in use by any stored order.
            Assert.False(orders.IsExistKey("OrderNumber", second));
        }

        [Fact]
        public void CustomerOrders_GiveTheFirstOrdersLines_TheOrderCountAndMoney()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            ProductInfo product = Data.Product(8m, 12m);
            string first = orders.GenerateOrderNumber(shop.ID);
            orders.SaveOrder(Data.Order(first, customer, 24m), new List<OrderDetailInfo> { Data.Line(first, shop.ID, product, 2) });
            string second = orders.GenerateOrderNumber(shop.ID);
            orders.SaveOrder(Data.Order(second, customer, 12m), new List<OrderDetailInfo> { Data.Line(second, shop.ID, product, 1) });

            // Only the first order's single line is returned, although the customer has two
            // orders. An unknown number gives an empty list.
            Assert.Single(orders.GetOrderDetailByCustomerNumber(customer.Number, shop.ID));
            Assert.Empty(orders.GetOrderDetailByCustomerNumber("nobody", shop.ID));
            Assert.Equal(2, orders.GetOrderQuantiy(customer.Number, shop.ID));
            // The money is summed over both headers: 24 + 12 = 36.
            Assert.Equal(36m, orders.GetOrderMoney(customer.Number, shop.ID));
        }

        [Fact]
        public void Sync_GetListSinceADate_AndInsertOrUpdateKeepsTheNewerCopy()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            OrderInfo order = Data.Order(orders.GenerateOrderNumber(shop.ID), customer, 10m);
            order.LastUpdated = new DateTime(2020, 5, 1, 10, 0, 0);
            orders.InsertOrUpdate(new List<OrderInfo> { order });

            // The copy updated on 1 May at 10:00 is found when asking from 30 April, but not from
            // 2 May.
            Assert.Single(orders.GetList(shop.ID, new DateTime(2020, 4, 30)));
            Assert.Empty(orders.GetList(shop.ID, new DateTime(2020, 5, 2)));

            order.Note = "older";
            order.LastUpdated = new DateTime(2020, 4, 1);
            // This copy is older than the stored one, so the incoming note is dropped and the
            // stored note stays empty.
            orders.InsertOrUpdate(new List<OrderInfo> { order });
            Assert.Equal("", orders.FindByID(order.ID).Note);

            order.Note = "newer";
            order.OrderStatus = OrderStatus.已取消;
            order.LastUpdated = new DateTime(2020, 6, 1);
            // A newer copy replaces the stored one, so both the note and the status change.
            orders.InsertOrUpdate(new List<OrderInfo> { order });
            OrderInfo stored = orders.FindByID(order.ID);
            Assert.Equal("newer", stored.Note);
            Assert.Equal(OrderStatus.已取消, stored.OrderStatus);
        }

        [Fact]
        public void Sync_GetListSinceADate_ReadsTheDateAlikeUnderADayFirstCulture()
        {
            ShopInfo shop = Data.Shop();
            OrderDetailInfo line = Data.Line("D" + Data.NewId(), shop.ID, Data.Product(8m, 12m), 1);
            line.LastUpdated = new DateTime(2020, 1, 26);
            BLLFactory<OrderDetail>.Instance.Insert(line);
            BLLFactory<OtherIncome>.Instance.Insert(new OtherIncomeInfo { ID = Data.NewId(), Shop_ID = shop.ID, LastUpdated = new DateTime(2020, 1, 26) });
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under en-GB dates read day first. The reads must give the same results anyway: 26
            // January comes after the 25th and before the 27th.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Assert.Single(BLLFactory<OrderDetail>.Instance.GetList(shop.ID, new DateTime(2020, 1, 25)));
                Assert.Empty(BLLFactory<OrderDetail>.Instance.GetList(shop.ID, new DateTime(2020, 1, 27)));
                Assert.Single(BLLFactory<OtherIncome>.Instance.GetList(shop.ID, new DateTime(2020, 1, 25)));
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave the thread in en-GB.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PagedFind_ReturnsOnePage_AndCountsAllMatches()
        {
            ShopInfo shop = Data.Shop();
            CustomerInfo customer = Data.Customer(shop.ID);
            for (int i = 0; i < 5; i++)
            {
                // Appending i keeps the five numbers distinct, even if GenerateOrderNumber returns
                // the same value while none has been used.
                orders.Insert(Data.Order(orders.GenerateOrderNumber(shop.ID) + i, customer, i));
            }
            // Page 2 of size 2 covers records 3 and 4 of the five, so it holds two rows.
            PagerInfo pager = new PagerInfo { CurrenetPageIndex = 2, PageSize = 2 };

            List<OrderInfo> page = orders.Find(string.Format("Shop_ID='{0}'", shop.ID), pager);

            Assert.Equal(2, page.Count);
            Assert.Equal(5, pager.RecordCount);
            // A page size of int.MaxValue puts every order on page 1, so the row count must equal
            // the total record count.
            PagerInfo all = new PagerInfo { CurrenetPageIndex = 1, PageSize = int.MaxValue };
            Assert.Equal(orders.GetRecordCount(), orders.GetAllToDataSet(all).Tables[0].Rows.Count);
            Assert.Equal(orders.GetRecordCount(), all.RecordCount);
        }
    }
}
