using System;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    public class CustomerTests
    {
        private readonly CustomerTrade trades = BLLFactory<CustomerTrade>.Instance;

        [Fact]
        public void TradeCalls_MakeTheCustomersRecordOnFirstUse_AndChangeItsBalances()
        {
            CustomerInfo customer = Data.Customer(Data.Shop().ID);

            Assert.True(trades.AddTickets(customer, 10));
            Assert.True(trades.ReturnTickets(customer, 4));
            Assert.True(trades.AddDebtGood(customer, 2));
            Assert.True(trades.AddDebtTickets(customer, 3));

            CustomerTradeInfo trade = trades.GetCustomerTrade(customer.ID);
            Assert.Equal(6, trade.LeftTickets);
            Assert.Equal(2, trade.DebtGood);
            Assert.Equal(3, trade.DebtTicket);
            Assert.Equal(customer.Number, trades.GetCustomerTrade(customer.Number, customer.Shop_ID).Customer_Number);
        }

        [Fact]
        public void UsePayMoney_SpendsThePrepayment_ThenOwesTheRest()
        {
            CustomerInfo customer = Data.Customer(Data.Shop().ID);
            trades.UpdateOrInsert(new CustomerTradeInfo { ID = Data.NewId(), Customer_ID = customer.ID, Customer_Number = customer.Number, Shop_ID = customer.Shop_ID, PayMoney = 50m });

            trades.UsePayMoney(customer, 30m);
            Assert.Equal(20m, trades.GetCustomerTrade(customer.ID).PayMoney);

            trades.UsePayMoney(customer, 35m);
            CustomerTradeInfo trade = trades.GetCustomerTrade(customer.ID);
            Assert.Equal(0m, trade.PayMoney);
            Assert.Equal(15m, trade.DebtMoney);
        }

        [Fact]
        public void ReturnTickets_NeverLeavesANegativeCount()
        {
            CustomerInfo customer = Data.Customer(Data.Shop().ID);
            trades.AddTickets(customer, 2);

            trades.ReturnTickets(customer, 5);

            Assert.Equal(0, trades.GetCustomerTrade(customer.ID).LeftTickets);
        }

        [Fact]
        public void Customer_FoundByNumber_AndListedSinceADate()
        {
            Customer customers = BLLFactory<Customer>.Instance;
            CustomerInfo customer = Data.Customer(Data.Shop().ID);

            Assert.Equal(customer.ID, customers.GetByCustomerNumber(customer.Number).ID);
            Assert.Contains(customer.Number, customers.GetAllCustomerNumber());
            Assert.Single(customers.GetList(customer.Shop_ID, DateTime.Now.AddHours(-1)));
            Assert.Empty(customers.GetList(customer.Shop_ID, DateTime.Now.AddHours(1)));
        }
    }
}
