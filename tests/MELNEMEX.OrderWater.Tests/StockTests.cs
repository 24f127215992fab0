/*
 * Exercises the Stock and Storage business classes directly, each test in a fresh shop so that
 * queries by shop see only its own rows. Products are made with two prices, and the asserts trace
 * stock money as amount × first price and sale money as amount × second price. SaveOrder stores an
 * order so that ReduceStockByOrder has lines to read.
 */
using System.Collections.Generic;
using System.Data.Common;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    public class StockTests
    {
        /// <summary>
        /// The factory instances are fetched once per test-class instance and used across its
        /// tests.
        /// </summary>
        private readonly Stock stocks = BLLFactory<Stock>.Instance;
        private readonly Order orders = BLLFactory<Order>.Instance;

        private string SaveOrder(ShopInfo shop, params OrderDetailInfo[] lines)
        {
            // The order takes the number of the first line, so at least one line is needed, and
            // all lines are expected to carry that same number.
            string number = lines[0].OrderNumber;
            orders.SaveOrder(Data.Order(number, Data.Customer(shop.ID), 0m), new List<OrderDetailInfo>(lines));
            return number;
        }

        [Fact]
        public void ReduceStockByOrder_TakesEachLineOffItsStock_NeverBelowZero()
        {
            ShopInfo shop = Data.Shop();
            ProductInfo water = Data.Product(8m, 12m), cup = Data.Product(1m, 2m);
            // Stock rows start at 10 water and 5 cups, with both warnings off.
            StockInfo waterStock = Data.Stock(shop.ID, water, 10, -1, 0);
            StockInfo cupStock = Data.Stock(shop.ID, cup, 5, -1, 0);
            string number = orders.GenerateOrderNumber(shop.ID);
            SaveOrder(shop, Data.Line(number, shop.ID, water, 3), Data.Line(number, shop.ID, cup, 8));

            Assert.True(stocks.ReduceStockByOrder(number, shop.ID));

            StockInfo w = stocks.FindByID(waterStock.ID), c = stocks.FindByID(cupStock.ID);
            // Trace: 10 − 3 = 7 left, worth 7 × 8 = 56 at cost and 7 × 12 = 84 at sale.
            Assert.Equal(7, w.StockAmount);
            Assert.Equal(56m, w.StockMoney);
            Assert.Equal(84m, w.SaleMoney);
            // Eight cups are ordered against 5 in stock, so the amount stops at 0 rather than
            // going to −3, and the money is 0 as well.
            Assert.Equal(0, c.StockAmount);
            Assert.Equal(0m, c.SaleMoney);
        }

        [Fact]
        public void BringBackToStock_AddsAtTheProductsPrices_AndNeedsAStockRow()
        {
            ShopInfo shop = Data.Shop();
            ProductInfo water = Data.Product(8m, 12m);
            StockInfo stock = Data.Stock(shop.ID, water, 1, -1, 0);

            // Trace: 1 + 2 = 3, at 3 × 8 = 24 and 3 × 12 = 36.
            Assert.True(stocks.BringBackToStock(water.ID, 2, shop.ID));
            StockInfo back = stocks.FindByID(stock.ID);
            Assert.Equal(3, back.StockAmount);
            Assert.Equal(24m, back.StockMoney);
            Assert.Equal(36m, back.SaleMoney);

            // A shop with no stock row for the product gets false, and no row is made.
            Assert.False(stocks.BringBackToStock(water.ID, 2, Data.NewId()));
        }

        [Fact]
        public void Warnings_LowAtOrBelowItsMark_HighAtOrAboveIts_ZeroOrNegativeMarksOff()
        {
            ShopInfo low = Data.Shop(), high = Data.Shop(), off = Data.Shop();
            // Three shops: one at its low mark of 5, one at its high mark of 50, and one with the
            // marks -1 and 0, where neither warning is expected.
            Data.Stock(low.ID, Data.Product(1m, 2m), 5, 5, 0);
            Data.Stock(high.ID, Data.Product(1m, 2m), 50, -1, 50);
            Data.Stock(off.ID, Data.Product(1m, 2m), 0, -1, 0);

            Assert.True(stocks.CheckStockLowWarning(low.ID));
            Assert.False(stocks.CheckStockHighWarning(low.ID));
            Assert.True(stocks.CheckStockHighWarning(high.ID));
            Assert.False(stocks.CheckStockLowWarning(high.ID));
            // Even with 0 in stock, a low mark of -1 raises no warning.
            Assert.False(stocks.CheckStockLowWarning(off.ID));
            Assert.False(stocks.CheckStockHighWarning(off.ID));
        }

        [Fact]
        public void SaveStorage_StoresTheReceipt_AndRaisesOrMakesTheStockRows()
        {
            ShopInfo shop = Data.Shop();
            ProductInfo stocked = Data.Product(8m, 12m), fresh = Data.Product(1m, 2m);
            StockInfo existing = Data.Stock(shop.ID, stocked, 2, -1, 0);
            StorageInfo receipt = new StorageInfo { ID = Data.NewId(), Shop_ID = shop.ID, Operator = "admin" };
            var lines = new List<StorageDetailInfo>
            {
                new StorageDetailInfo { ID = Data.NewId(), Product_ID = stocked.ID, ProductName = stocked.ProductName, Quantity = 10, StockMoney = 80m, SaleMoney = 120m },
                new StorageDetailInfo { ID = Data.NewId(), Product_ID = fresh.ID, ProductName = fresh.ProductName, Quantity = 4, StockMoney = 4m, SaleMoney = 8m },
                new StorageDetailInfo { ID = Data.NewId(), Product_ID = fresh.ID, ProductName = fresh.ProductName, Quantity = 3, StockMoney = 3m, SaleMoney = 6m }
            };
            Storage storage = BLLFactory<Storage>.Instance;

            // The receipt has three lines, two of them for a product that has no stock row yet.
            Assert.True(storage.SaveStorage(receipt, lines));

            Assert.Equal(3, storage.GetStorageDetail(receipt.ID).Count);
            Assert.Single(storage.GetAll(shop.ID));
            // The existing row is raised by its line: 2 + 10 = 12.
            Assert.Equal(12, stocks.FindByID(existing.ID).StockAmount);
            List<StockInfo> all = stocks.GetAll(shop.ID);
            Assert.Equal(2, all.Count);
            // The two lines for the fresh product become one new row: 4 + 3 = 7 units and 4 + 3 =
            // 7 money. That row, with the existing one, makes 2 rows.
            Assert.Contains(all, s => s.Product_ID == fresh.ID && s.StockAmount == 7 && s.StockMoney == 7m);
        }

        [Fact]
        public void SaveStorage_WhenAStockUpdateFails_KeepsNeitherTheReceiptNorAnyStockChange_AndRethrowsTheError()
        {
            ShopInfo shop = Data.Shop();
            ProductInfo first = Data.Product(8m, 12m), second = Data.Product(1m, 2m);
            StockInfo firstStock = Data.Stock(shop.ID, first, 2, -1, 0);
            StockInfo full = Data.Stock(shop.ID, second, 1, -1, 0);
            // A 16-digit whole part is the most this column can hold, so adding the second line's
            // 1 overflows it.
            full.StockMoney = 9999999999999999m; // numeric(18,2) takes no more
            stocks.Update(full, full.ID);
            StorageInfo receipt = new StorageInfo { ID = Data.NewId(), Shop_ID = shop.ID, Operator = "admin" };
            var lines = new List<StorageDetailInfo>
            {
                new StorageDetailInfo { ID = Data.NewId(), Product_ID = first.ID, ProductName = first.ProductName, Quantity = 5, StockMoney = 40m, SaleMoney = 60m },
                new StorageDetailInfo { ID = Data.NewId(), Product_ID = second.ID, ProductName = second.ProductName, Quantity = 1, StockMoney = 1m, SaleMoney = 2m }
            };
            Storage storage = BLLFactory<Storage>.Instance;

            // ThrowsAny accepts any subclass of DbException, whichever the provider throws.
            Assert.ThrowsAny<DbException>(() => storage.SaveStorage(receipt, lines));

            Assert.Null(storage.FindByID(receipt.ID));
            Assert.Empty(storage.GetStorageDetail(receipt.ID));
            // The first line is applied before the second fails, yet its stock is back at 2,
            // together with no receipt and no receipt lines.
            Assert.Equal(2, stocks.FindByID(firstStock.ID).StockAmount);
        }
    }
}
