/*
 * Checks three discount and validity lookups of the business layer against records each test
 * inserts for itself, then reads them back through the same BLLFactory instances. Each test keys
 * its records with fresh ids or names, because records from other tests share the store.
 */
using System;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    public class PriceTests
    {
        [Fact]
        public void QuantityDiscount_IsTheBreakOfTheLargestQuantityReached()
        {
            QuantityDiscount discounts = BLLFactory<QuantityDiscount>.Instance;
            ProductInfo product = Data.Product(8m, 12m);
            // Trace of the breaks: 4 is below both breaks and gets 1.0, 5 meets the 5 break
            // exactly and gets 0.9, and 12 passes both breaks and gets the 0.8 of the larger one.
            discounts.Insert(new QuantityDiscountInfo { ID = Data.NewId(), Product_ID = product.ID, Quantity = 10, Discount = 0.8 });
            discounts.Insert(new QuantityDiscountInfo { ID = Data.NewId(), Product_ID = product.ID, Quantity = 5, Discount = 0.9 });

            Assert.Equal(1.0, discounts.GetDiscount(4, product.ID));
            Assert.Equal(0.9, discounts.GetDiscount(5, product.ID));
            Assert.Equal(0.8, discounts.GetDiscount(12, product.ID));
        }

        [Fact]
        public void CustomerType_DiscountOfItsType_OneForAnUnknownType()
        {
            CustomerType types = BLLFactory<CustomerType>.Instance;
            // The fresh suffix keeps the lookup by name from matching a type that another run
            // inserted.
            string name = "VIP" + Data.NewId().Substring(0, 6);
            types.Insert(new CustomerTypeInfo { ID = Data.NewId(), CustomerType = name, Discount = 0.9 });

            Assert.Equal(0.9, types.GetDiscount(name));
            Assert.Equal(1.0, types.GetDiscount("none" + name));
        }

        [Fact]
        public void ValidYouhui_AreTheEnabledOnesStartedAndNotYetEnded()
        {
            Youhui youhui = BLLFactory<Youhui>.Instance;
            YouhuiInfo valid = new YouhuiInfo { ID = Data.NewId(), Name = "买10送1", EndDate = DateTime.Now.AddDays(30) };
            YouhuiInfo disabled = new YouhuiInfo { ID = Data.NewId(), Name = "停用", EndDate = DateTime.Now.AddDays(30), Disable = true };
            YouhuiInfo ended = new YouhuiInfo { ID = Data.NewId(), Name = "过期", EndDate = DateTime.Now.AddDays(-1) };
            YouhuiInfo future = new YouhuiInfo { ID = Data.NewId(), Name = "下月", StartDate = DateTime.Today.AddDays(3), EndDate = DateTime.Now.AddDays(30) };
            youhui.Insert(future);
            youhui.Insert(valid);
            youhui.Insert(disabled);
            youhui.Insert(ended);

            // GetValidedYouhui takes no filter, so records from other tests can be in the list,
            // and the asserts only check these four ids. The valid record sets no StartDate and is
            // still expected back, while the future one starts three days ahead.
            var ids = youhui.GetValidedYouhui().ConvertAll(y => y.ID);

            Assert.Contains(valid.ID, ids);
            Assert.DoesNotContain(disabled.ID, ids);
            Assert.DoesNotContain(ended.ID, ids);
            Assert.DoesNotContain(future.ID, ids);
        }
    }
}
