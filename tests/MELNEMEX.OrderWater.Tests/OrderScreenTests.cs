/*
 * Exercises the customer, order, dispatch, confirm, month check-out, package, ticket and delivery
 * screens against the live Business layer. Every test starts with LogIn, which sets Portal.gc to
 * the seeded operator in a new shop, so grid row counts only see data the test itself made. Field
 * and Click reach private designer controls and handlers by reflection, and Open shows a form and
 * pumps its messages before any control is touched. Where a handler raises a modal box, Answer
 * closes it from a timer. Where a form would stop on a question, the test makes the matching
 * Business calls itself and checks the stored result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.ServerSide;
using MELNEMEX.Pager.WinControl;
using OrderWater.SecurityTool;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    /// <summary>
    /// The order, customer, ticket and package screens (run under Xvfb): through the forms' own
    /// code where no modal message stands in the way, else through the Business calls they make.
    /// </summary>
    public class OrderScreenTests
    {
        /// <summary>
        /// Business instances from BLLFactory, used to arrange data and to read back what the forms
        /// wrote.
        /// </summary>
        private readonly Order orders = BLLFactory<Order>.Instance;
        private readonly Stock stocks = BLLFactory<Stock>.Instance;
        private readonly CustomerTrade trades = BLLFactory<CustomerTrade>.Instance;

        /// <summary>
        /// Logs in as the seeded operator, in a fresh shop of its own.
        /// </summary>
        private static ShopInfo LogIn()
        {
            // Both values are overwritten on every call, so a test does not inherit the shop of
            // the previous one.
            Portal.gc.LoginInfo = BLLFactory<Admin>.Instance.VeryfyLogin("admin", "admin");
            Portal.gc.CurrentShop = Data.Shop();
            return Portal.gc.CurrentShop;
        }

        /// <summary>
        /// A private member of a first-commit form (its designer fields and handlers are private).
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            // Reads a non-public instance field by name. A wrong name makes GetField return null,
            // and the call then throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a non-public handler by name with a null sender and EventArgs.Empty, as a click
        /// would, except that any handler reading its sender sees null.
        /// </summary>
        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// DoEvents processes what Show queued, so the form is loaded and drawn before the test
        /// reads or writes its controls.
        /// </summary>
        private static void Open(Form form)
        {
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Answers every message box with the given button until the timer is disposed.
        /// </summary>
        private static Timer Answer(DialogResult answer)
        {
            // A Windows Forms timer ticks on the UI thread, and a modal loop keeps pumping
            // messages, so the tick still runs while the code under test waits in a modal form.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Setting DialogResult on a modal form closes it with that result. ToList copies
                // the set first, because closing changes Application.OpenForms while it is being
                // walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            // The caller wraps the timer in using. Disposing it stops the ticks, and until then
            // every tick answers any open modal form.
            return timer;
        }

        /// <summary>
        /// Builds an order under a new number from the customer's shop and forces its status and
        /// date. It then stamps each line with that number and saves header and lines in one call.
        /// This is why callers can build lines with an empty order number.
        /// </summary>
        private string SaveOrder(CustomerInfo customer, OrderStatus status, DateTime orderDate, params OrderDetailInfo[] lines)
        {
            string number = orders.GenerateOrderNumber(customer.Shop_ID);
            // The header money is fixed at 30. That is the due amount FrmConfirmOrder shows later,
            // and two such orders make the 60.00 month total.
            OrderInfo order = Data.Order(number, customer, 30m);
            order.OrderStatus = status;
            order.OrderDate = orderDate;
            foreach (OrderDetailInfo line in lines)
            {
                line.OrderNumber = number;
            }
            orders.SaveOrder(order, new List<OrderDetailInfo>(lines));
            return number;
        }

        private static DeliverManInfo DeliverMan(string shopId, string color)
        {
            // The name gets a random six-character suffix so it stays distinct, because the
            // dispatch screen selects its deliver man by name.
            DeliverManInfo man = new DeliverManInfo { ID = Data.NewId(), Name = "送" + Data.NewId().Substring(0, 6), DisplayColor = color, Shop_ID = shopId };
            BLLFactory<DeliverMan>.Instance.Insert(man);
            return man;
        }

        [Fact]
        public void EditCustomer_SavesANewCustomerOfTheShop_WithItsBalances_AndAChangeKeepsOneTradeRow()
        {
            ShopInfo shop = LogIn();
            string number = "N" + Data.NewId().Substring(0, 8);
            // No ID is set on this form, so SaveCustomer is expected to insert a new customer
            // under the shop that LogIn set.
            using (FrmEditCustomer form = new FrmEditCustomer())
            {
                Open(form);
                form.txtNumber.Text = number;
                form.txtName.Text = "李雷";
                form.txtTelephone1.Text = "13811112222";
                form.txtPayMoney.Text = "100";
                form.txtLeftTickets.Text = "5";
                form.SaveCustomer();
            }
            // The balances typed on the form go into a separate trade row, which is looked up here
            // by customer number and shop.
            CustomerInfo customer = BLLFactory<Customer>.Instance.GetByCustomerNumber(number);
            Assert.Equal(shop.ID, customer.Shop_ID);
            Assert.Equal(customer.ID, BLLFactory<Customer>.Instance.GetByTelephone(shop.ID, "13811112222").ID);
            CustomerTradeInfo trade = trades.GetCustomerTrade(number, shop.ID);
            Assert.Equal(100m, trade.PayMoney);
            Assert.Equal(5, trade.LeftTickets);

            using (FrmEditCustomer form = new FrmEditCustomer())
            {
                // ID is set before Open, so the form loads this customer. It then shows PayMoney
                // as 100.00 and makes the number read-only.
                form.ID = customer.ID;
                Open(form);
                Assert.Equal("100.00", form.txtPayMoney.Text);
                Assert.True(form.txtNumber.ReadOnly);
                form.txtName.Text = "韩梅梅";
                form.txtDebtGood.Text = "2";
                form.SaveCustomer();
            }
            Assert.Equal("韩梅梅", BLLFactory<Customer>.Instance.FindByID(customer.ID).Name);
            // There must still be only one trade row. The edit updates the existing balances row:
            // DebtGood becomes 2, and PayMoney keeps its 100.
            Assert.Equal(1, trades.GetRecordCount(string.Format("Customer_ID='{0}'", customer.ID)));
            trade = trades.GetCustomerTrade(customer.ID);
            Assert.Equal(2, trade.DebtGood);
            Assert.Equal(100m, trade.PayMoney);
        }

        [Fact]
        public void CustomerScreen_ListsTheShopsCustomersBySearch_AndDeleteTakesTheBalancesToo()
        {
            ShopInfo shop = LogIn();
            CustomerInfo first = Data.Customer(shop.ID), second = Data.Customer(shop.ID);
            // A customer in another shop, which the list must leave out, so the first load shows
            // only this shop's two customers.
            Data.Customer(Data.Shop().ID);
            // Gives the first customer a trade row, so the delete can be checked to remove its
            // balances as well.
            trades.AddTickets(first, 3);
            using (FrmCustomer form = new FrmCustomer())
            {
                Open(form);
                Assert.Equal(2, form.winGridViewPager1.dataGridView1.Rows.Count);

                form.txtNumber.Text = first.Number;
                // BindData searches again with the typed number, narrowing the grid to the single
                // matching row.
                form.BindData();
                Assert.Equal(1, form.winGridViewPager1.dataGridView1.Rows.Count);
                Assert.Equal(first.ID, form.winGridViewPager1.dataGridView1.Rows[0].Cells["ID"].Value);

                // DeleteCustomer is called directly, so the grid's delete button and its handling
                // play no part here.
                form.DeleteCustomer(first.ID);
            }
            Assert.Null(BLLFactory<Customer>.Instance.FindByID(first.ID));
            Assert.Null(trades.GetCustomerTrade(first.ID));
            Assert.NotNull(BLLFactory<Customer>.Instance.FindByID(second.ID));
        }

        [Fact]
        public void NewOrder_TakesProductsByType_AtTheCustomerTypesDiscount_AndTheSavedOrderShowsInOrderManagement()
        {
            ShopInfo shop = LogIn();
            // Random suffixes keep the product type and the customer type unique, so
            // FindStringExact finds only this test's entries.
            string type = "类" + Data.NewId().Substring(0, 6), customerType = "会员" + Data.NewId().Substring(0, 6);
            BLLFactory<ProductType>.Instance.Insert(new ProductTypeInfo { ID = Data.NewId(), Name = type });
            // A discount of 0.9 for this customer type, applied to every line the form adds for
            // this customer.
            BLLFactory<CustomerType>.Instance.Insert(new CustomerTypeInfo { ID = Data.NewId(), CustomerType = customerType, Discount = 0.9 });
            ProductInfo water = new ProductInfo { ID = Data.NewId(), ProductType = type, ProductName = "桶水" + Data.NewId().Substring(0, 4), OfferPrice = 8m, SalePrice = 12m };
            ProductInfo cup = new ProductInfo { ID = Data.NewId(), ProductType = type, ProductName = "水杯" + Data.NewId().Substring(0, 4), OfferPrice = 1m, SalePrice = 3m };
            BLLFactory<Product>.Instance.Insert(water);
            BLLFactory<Product>.Instance.Insert(cup);
            CustomerInfo customer = new CustomerInfo { ID = Data.NewId(), Number = "V" + Data.NewId().Substring(0, 8), Name = "王芳", Type = customerType, Telephone1 = "13900001111", Address = "北街3号", Shop_ID = shop.ID };
            BLLFactory<Customer>.Instance.Insert(customer);

            string number;
            List<OrderDetailInfo> lines;
            using (FrmEditOrder form = new FrmEditOrder())
            {
                Open(form);
                // Typing the customer number is enough for the form to find the customer. No
                // button is pressed.
                Field<ComboBox>(form, "cmbNumber").Text = customer.Number;
                ComboBox types = Field<ComboBox>(form, "cmbProductType");
                types.SelectedIndex = types.FindStringExact(type);
                foreach (ProductInfo product in new[] { water, cup })
                {
                    // Each product is picked by name within the selected type, with a quantity of
                    // 2, and then added through the buy handler as if clicked.
                    Field<ComboBox>(form, "cmbProductList").Text = product.ProductName;
                    Field<TextBox>(form, "txtQuantity").Text = "2";
                    Click(form, "btnBuy_Click");
                }

                Assert.Equal(2, Field<ListView>(form, "listView1").Items.Count);
                // SubItems[6] of a line holds the discount applied to it, taken from the
                // customer's type.
                Assert.Equal("0.9", Field<ListView>(form, "listView1").Items[0].SubItems[6].Text);
                // Worked through: 2 × 12 for the water plus 2 × 3 for the cups is 30, and the 0.9
                // discount gives 27.00.
                Assert.Equal("27.00", Field<TextBox>(form, "txtYinshou").Text);
                number = Field<TextBox>(form, "txtOrderNumber").Text;
                // The lines are read from the form's private dictionary, so the order is saved
                // through Business below and not through the form's save handler.
                lines = new List<OrderDetailInfo>(Field<Dictionary<string, OrderDetailInfo>>(form, "OrderDetailDict").Values);
            }
            // Saved with 27, the total the form computed.
            orders.SaveOrder(Data.Order(number, customer, 27m), lines);

            using (FrmOrder form = new FrmOrder())
            {
                Open(form);
                DataGridView grid = Field<WinGridViewPager>(form, "winGridViewPager1").dataGridView1;
                // The shop is new, so this order is the only row order management can list.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(number, grid.Rows[0].Cells["OrderNumber"].Value);
            }
        }

        [Fact]
        public void EditOrder_AQuantityBeforeAProduct_AndAnUnknownNumberAfterACustomer_LeaveNoStaleCustomer()
        {
            ShopInfo shop = LogIn();
            CustomerInfo customer = Data.Customer(shop.ID);
            using (FrmEditOrder form = new FrmEditOrder())
            {
                Open(form);
                // A quantity typed before any product is chosen. The form must take it without
                // failing.
                Field<TextBox>(form, "txtQuantity").Text = "2";
                ComboBox number = Field<ComboBox>(form, "cmbNumber");
                number.Text = customer.Number;
                // The name box's Tag holds the ID of the customer found for the typed number.
                Assert.Equal(customer.ID, Field<TextBox>(form, "txtName").Tag);

                // An unknown number must clear that Tag, so the order cannot be left attached to
                // the customer found before.
                number.Text = "nobody" + Data.NewId();
                Assert.Null(Field<TextBox>(form, "txtName").Tag);
            }
        }

        [Fact]
        public void ViewedOrder_SavedAgain_IsUpdatedInPlace_KeepingItsStatusDateAndLines()
        {
            ShopInfo shop = LogIn();
            // Stored with OrderStatus.发货中 and a 2020 date, so the checks below can tell whether
            // saving the order again resets either one.
            string number = SaveOrder(Data.Customer(shop.ID), OrderStatus.发货中, new DateTime(2020, 5, 3), Data.Line("", shop.ID, Data.Product(8m, 12m), 2));
            OrderInfo stored = orders.GetOrderByNumber(number);
            // MainForm is only created so that Portal.gc.MainDialog is set while the save handler
            // runs. It is never shown.
            using (MainForm main = new MainForm())
            using (FrmEditOrder form = new FrmEditOrder())
            {
                Portal.gc.MainDialog = main;
                form.ID = stored.ID;
                Open(form);
                Field<CheckBox>(form, "chkSendOrder").Checked = false;
                Field<CheckBox>(form, "chkPrintMessage").Checked = false;
                Field<TextBox>(form, "txtShipAddress").Text = "南街8号";
                // The save raises a modal question, and Answer replies Yes to it while the handler
                // waits.
                using (Answer(DialogResult.Yes))
                {
                    Click(form, "btnSaveOrder_Click");
                }
                // Cleared right away, so later code does not reach a disposed window through the
                // global.
                Portal.gc.MainDialog = null;
                // DialogResult.OK shows that the handler ran to its end and closed the form as
                // saved.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Exactly one order has this number, so the save updated the stored row instead of
            // inserting a second one.
            Assert.Equal(1, orders.GetRecordCount(string.Format("OrderNumber='{0}'", number)));
            OrderInfo saved = orders.FindByID(stored.ID);
            Assert.Equal("南街8号", saved.ShipAddress);
            Assert.Equal(OrderStatus.发货中, saved.OrderStatus);
            Assert.Equal(new DateTime(2020, 5, 3), saved.OrderDate);
            Assert.Single(orders.GetOrderDetail(number));
        }

        [Fact]
        public void Dispatch_MakesTheOrderUnderWayWithItsDeliverMan_AndTakesItsGoodsOutOfStockOnce()
        {
            ShopInfo shop = LogIn();
            DeliverManInfo man = DeliverMan(shop.ID, "Red");
            ProductInfo water = Data.Product(8m, 12m);
            // 10 in stock for the water in this shop. Dispatching 3 should leave 7.
            StockInfo stock = Data.Stock(shop.ID, water, 10, -1, 0);
            string number = SaveOrder(Data.Customer(shop.ID), OrderStatus.执行中, DateTime.Now, Data.Line("", shop.ID, water, 3));
            using (FrmDealOrder form = new FrmDealOrder())
            {
                form.OrderNumber = number;
                Open(form);
                // The last entry in the deliver-man list is 客户自提, which follows the shop's deliver
                // men.
                Assert.Equal("客户自提", form.cmbDeliverMan.Items[form.cmbDeliverMan.Items.Count - 1]);
                form.cmbDeliverMan.SelectedItem = man.Name;

                Assert.True(form.DealOrder());
                // A second DealOrder on the same order must return false. That keeps stock from
                // falling twice: 10 − 3 = 7, not 4.
                Assert.False(form.DealOrder());
            }
            OrderInfo order = orders.GetOrderByNumber(number);
            Assert.Equal(OrderStatus.发货中, order.OrderStatus);
            Assert.Equal(man.Name, order.DeliverMan);
            // DeliverDateStart must be set to the dispatch time. The five-minute window leaves
            // room for a slow run.
            Assert.True(order.DeliverDateStart > DateTime.Now.AddMinutes(-5));
            Assert.Equal(7, stocks.FindByID(stock.ID).StockAmount);
        }

        [Fact]
        public void ConfirmWithPrepayment_ShowsTheDueAndThePrepayment_AndItsCallsSpendThePrepayment()
        {
            ShopInfo shop = LogIn();
            CustomerInfo customer = Data.Customer(shop.ID);
            // A balances row with 100 prepaid, which FrmConfirmOrder should show as the money
            // left.
            trades.UpdateOrInsert(new CustomerTradeInfo { ID = Data.NewId(), Customer_ID = customer.ID, Customer_Number = customer.Number, Shop_ID = shop.ID, PayMoney = 100m });
            string number = SaveOrder(customer, OrderStatus.执行中, DateTime.Now, Data.Line("", shop.ID, Data.Product(8m, 12m), 1));
            using (FrmDealOrder form = new FrmDealOrder())
            {
                form.OrderNumber = number;
                Open(form);
                // Dispatched as 客户自提, which moves the order on to the state that FrmConfirmOrder
                // confirms.
                form.cmbDeliverMan.SelectedItem = "客户自提";
                form.DealOrder();
            }
            decimal due, left;
            using (FrmConfirmOrder form = new FrmConfirmOrder())
            {
                form.OrderNumber = number;
                Open(form);
                // The due amount is the header's 30 from SaveOrder, not the line total of 12.
                due = Convert.ToDecimal(Field<TextBox>(form, "txtYinshouMoney").Text);
                left = Convert.ToDecimal(Field<TextBox>(form, "txtLeftMoney").Text);
            }
            Assert.Equal(30m, due);
            Assert.Equal(100m, left);

            // What 回单确认 does for 预收款 after its "客户预收款将减少 30 元" message.
            trades.UsePayMoney(customer, due);
            trades.AddDebtGood(customer, 0);
            OrderInfo order = orders.GetOrderByNumber(number);
            order.PaymentType = PaymentType.预收款;
            order.OrderStatus = OrderStatus.执行完毕;
            // Saves the header with PaymentType.预收款 and OrderStatus.执行完毕 once the money is spent.
            orders.Update(order, order.ID);

            // 100 prepaid less the 30 spent leaves 70.
            Assert.Equal(70m, trades.GetCustomerTrade(customer.ID).PayMoney);
            Assert.Equal(PaymentType.预收款, orders.GetOrderByNumber(number).PaymentType);
        }

        [Fact]
        public void ConfirmOrder_CountsEachBarrelOfALine_TakesAPartlyTypedCount_AndConfirmsAPrepaymentWithoutATradeRecord()
        {
            ShopInfo shop = LogIn();
            CustomerInfo customer = Data.Customer(shop.ID);
            string number = SaveOrder(customer, OrderStatus.发货中, DateTime.Now, Data.Line("", shop.ID, Data.Product(8m, 12m), 3));
            // Marked as dispatched by hand, with a deliver man and a start time, without running
            // FrmDealOrder.
            OrderInfo order = orders.GetOrderByNumber(number);
            order.DeliverMan = "客户自提";
            order.DeliverDateStart = DateTime.Now;
            orders.Update(order, order.ID);
            using (FrmConfirmOrder form = new FrmConfirmOrder())
            {
                form.OrderNumber = number;
                Open(form);
                // The single line of 3 gives 3 tickets due, one for each barrel.
                Assert.Equal("3", Field<TextBox>(form, "txtYinshouTicket").Text);

                Field<RadioButton>(form, "radReturn").Checked = true;
                // A lone minus sign is a partly typed count. The form must not fail on it and
                // keeps showing 3 barrels owed.
                Field<TextBox>(form, "txtTong").Text = "-";
                Assert.Equal("3个", Field<Label>(form, "lblOwnTong").Text);

                Field<ComboBox>(form, "cmbPaymentType").SelectedItem = PaymentType.预收款.ToString();
                using (Answer(DialogResult.Yes))
                {
                    // The confirm raises a modal question, which Answer replies Yes to.
                    Click(form, "btnOK_Click");
                }
            }
            order = orders.GetOrderByNumber(number);
            Assert.Equal(OrderStatus.执行完毕, order.OrderStatus);
            Assert.Equal(PaymentType.预收款, order.PaymentType);
            CustomerTradeInfo trade = trades.GetCustomerTrade(customer.ID);
            // The customer had no trade row before. Confirming with 预收款 still succeeds, and the
            // trade row then holds the 30 due and the 3 barrels as debts.
            Assert.Equal(30m, trade.DebtMoney);
            Assert.Equal(3, trade.DebtGood);
        }

        [Fact]
        public void CancelAfterDispatch_BringsEveryLineBackToStock()
        {
            ShopInfo shop = LogIn();
            ProductInfo water = Data.Product(8m, 12m), cup = Data.Product(1m, 2m);
            // 10 water and 20 cups in stock. Dispatching 3 and 5 takes them to 7 and 15.
            StockInfo waterStock = Data.Stock(shop.ID, water, 10, -1, 0), cupStock = Data.Stock(shop.ID, cup, 20, -1, 0);
            string number = SaveOrder(Data.Customer(shop.ID), OrderStatus.执行中, DateTime.Now, Data.Line("", shop.ID, water, 3), Data.Line("", shop.ID, cup, 5));
            using (FrmDealOrder form = new FrmDealOrder())
            {
                form.OrderNumber = number;
                Open(form);
                form.cmbDeliverMan.SelectedItem = "客户自提";
                form.DealOrder();
            }
            Assert.Equal(7, stocks.FindByID(waterStock.ID).StockAmount);

            // What 取消订单 does after its "产品将返回库存" question.
            OrderInfo order = orders.GetOrderByNumber(number);
            // The status is saved as cancelled before any stock goes back.
            order.OrderStatus = OrderStatus.已取消;
            orders.Update(order, order.ID);
            // Each stored line's quantity goes back to this shop's stock, which brings the water
            // to 10 and the cups to 20.
            foreach (OrderDetailInfo line in orders.GetOrderDetail(number))
            {
                stocks.BringBackToStock(line.Product_ID, line.Quantity, shop.ID);
            }

            Assert.Equal(10, stocks.FindByID(waterStock.ID).StockAmount);
            Assert.Equal(20, stocks.FindByID(cupStock.ID).StockAmount);
            Assert.Equal(OrderStatus.已取消, orders.GetOrderByNumber(number).OrderStatus);
        }

        [Fact]
        public void MonthCheckOut_SettlesTheCustomersOpenOrdersOfThatMonthInTheShop_Only()
        {
            ShopInfo shop = LogIn();
            CustomerInfo customer = Data.Customer(shop.ID);
            // Same number and name as the customer but in another shop. It is never inserted and
            // only serves to give SaveOrder an order in that shop.
            CustomerInfo elsewhere = new CustomerInfo { ID = Data.NewId(), Number = customer.Number, Name = customer.Name, Shop_ID = Data.Shop().ID };
            string open = SaveOrder(customer, OrderStatus.执行中, new DateTime(2020, 5, 3));
            // Late in the evening of 31 May, to check that the month's last hours still count as
            // May.
            string underWay = SaveOrder(customer, OrderStatus.发货中, new DateTime(2020, 5, 31, 20, 0, 0));
            // Already OrderStatus.执行完毕, so not open. Its payment type is expected to stay 其他.
            string done = SaveOrder(customer, OrderStatus.执行完毕, new DateTime(2020, 5, 10));
            // 30 April lies outside the chosen month.
            string lastMonth = SaveOrder(customer, OrderStatus.执行中, new DateTime(2020, 4, 30));
            string otherShop = SaveOrder(elsewhere, OrderStatus.执行中, new DateTime(2020, 5, 4));
            using (FrmMonthCheckOut form = new FrmMonthCheckOut())
            {
                Open(form);
                form.cmbNumber.Text = customer.Number;
                // Any day in the month selects it, so 15 May selects May 2020.
                form.dtpMonth.Value = new DateTime(2020, 5, 15);
                form.BindData();
                // Only the open and the under-way orders of May in this shop count: 2 × 30 =
                // 60.00.
                Assert.Equal("未结订单 2 张，应收合计 60.00 元", form.lblTotal.Text);

                // CheckOut returns how many orders it settled.
                Assert.Equal(2, form.CheckOut());
            }
            foreach (string number in new[] { open, underWay })
            {
                OrderInfo order = orders.GetOrderByNumber(number);
                Assert.Equal(OrderStatus.执行完毕, order.OrderStatus);
                Assert.Equal(PaymentType.月结, order.PaymentType);
            }
            Assert.Equal(PaymentType.其他, orders.GetOrderByNumber(done).PaymentType);
            Assert.Equal(OrderStatus.执行中, orders.GetOrderByNumber(lastMonth).OrderStatus);
            Assert.Equal(OrderStatus.执行中, orders.GetOrderByNumber(otherShop).OrderStatus);
        }

        [Fact]
        public void EditYouhui_SavesThePackage_OfferedUntilTheEndOfItsLastDay()
        {
            LogIn();
            ProductInfo water = Data.Product(8m, 12m), gift = Data.Product(1m, 2m);
            string id;
            using (FrmEditYouhui form = new FrmEditYouhui())
            {
                Open(form);
                form.txtName.Text = "买20送2";
                form.dtpStartDate.Value = DateTime.Today.AddDays(-3);
                // The end date is today at midnight. The saved end is expected to be the last
                // second of that day, that is, the next midnight less one second.
                form.dtpEndDate.Value = DateTime.Today;
                form.cmbProduct.SelectedIndex = form.cmbProduct.FindStringExact(water.ProductName);
                form.txtQuantity.Text = "20";
                form.txtTotalMoney.Text = "200";
                form.cmbGift.SelectedIndex = form.cmbGift.FindStringExact(gift.ProductName);
                form.txtGiftQuantity.Text = "2";
                form.SaveYouhui();
                id = form.ID;
            }
            YouhuiInfo saved = BLLFactory<Youhui>.Instance.FindByID(id);
            Assert.Equal(water.ID, saved.Product_ID);
            Assert.Equal(gift.ProductName, saved.GiftName);
            Assert.Equal(200m, saved.TotalMoney);
            Assert.Equal(DateTime.Today.AddDays(1).AddSeconds(-1), saved.EndDate);
            // Still offered today, because it started three days ago and ends tonight.
            Assert.Contains(BLLFactory<Youhui>.Instance.GetValidedYouhui(), y => y.ID == id);
        }

        [Fact]
        public void PackageScreen_WithoutAddOrModify_OffersNeitherThroughItsGrid()
        {
            LogIn();
            // The operator's rights are held in GlobalControl's private functions field. A store
            // granting only Youhui/Delete is put there.
            FieldInfo functions = typeof(GlobalControl).GetField("functions", BindingFlags.NonPublic | BindingFlags.Instance);
            functions.SetValue(Portal.gc, new FunctionStore("Youhui/Delete"));
            try
            {
                using (FrmYouhui form = new FrmYouhui())
                {
                    Open(form);
                    WinGridViewPager grid = Field<WinGridViewPager>(form, "winGridViewPager1");
                    // Without add or modify rights, the grid's add and edit events stay
                    // unsubscribed, while delete is wired.
                    Assert.Null(Field<EventHandler>(grid, "OnAddNew"));
                    Assert.Null(Field<EventHandler>(grid, "OnEditSelected"));
                    Assert.NotNull(Field<EventHandler>(grid, "OnDeleteSelected"));
                }
            }
            finally
            {
                // Set back to null in finally, so later tests do not run with restricted rights
                // even if an assertion fails.
                functions.SetValue(Portal.gc, null);
            }
        }

        [Fact]
        public void TicketSaleOfAPackage_AddsItsTicketsToTheCustomer_AndShowsInTicketManagement()
        {
            ShopInfo shop = LogIn();
            CustomerInfo customer = Data.Customer(shop.ID);
            // A package of 10 for 100, whose end date is ten days ahead.
            YouhuiInfo package = new YouhuiInfo { ID = Data.NewId(), Name = "十送一", ProductName = "桶装", Quantity = 10, TotalMoney = 100m, EndDate = DateTime.Now.AddDays(10) };
            BLLFactory<Youhui>.Instance.Insert(package);

            // What 购买水票 records for the package chosen in FrmSelectYouhui.
            BLLFactory<TicketHistory>.Instance.Insert(new TicketHistoryInfo { ID = Data.NewId(), Customer_ID = customer.ID, CustomerNumber = customer.Number, CustomerName = customer.Name, ProductName = package.ProductName, Quantity = package.Quantity, SumMoney = package.TotalMoney, Shop_ID = shop.ID });
            // A sale under the same customer number in another shop, which this shop's ticket list
            // must leave out.
            BLLFactory<TicketHistory>.Instance.Insert(new TicketHistoryInfo { ID = Data.NewId(), CustomerNumber = customer.Number, Quantity = 1, Shop_ID = Data.Shop().ID });

            // The customer had no trade row, and the test expects the inserted history row alone
            // to give it the package's 10 tickets.
            Assert.Equal(10, trades.GetCustomerTrade(customer.ID).LeftTickets);
            using (FrmTicketHistory form = new FrmTicketHistory())
            {
                Open(form);
                form.txtNumber.Text = customer.Number;
                form.BindData();
                DataGridView grid = form.winGridViewPager1.dataGridView1;
                // One row only: the other shop's sale under the same number is not listed.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(100m, grid.Rows[0].Cells["SumMoney"].Value);
            }
        }

        [Fact]
        public void Deliving_ListsTheShopsOrdersUnderWay_InTheirDeliverMansColour()
        {
            ShopInfo shop = LogIn();
            // The colour is stored as hex text, and the row is expected to be painted in the same
            // colour.
            DeliverManInfo man = DeliverMan(shop.ID, "#FF8080");
            CustomerInfo customer = Data.Customer(shop.ID);
            string underWay = SaveOrder(customer, OrderStatus.发货中, DateTime.Now);
            OrderInfo order = orders.GetOrderByNumber(underWay);
            order.DeliverMan = man.Name;
            orders.Update(order, order.ID);
            // An open order in this shop, then an under-way order in another shop. Neither may be
            // listed.
            SaveOrder(customer, OrderStatus.执行中, DateTime.Now);
            SaveOrder(Data.Customer(Data.Shop().ID), OrderStatus.发货中, DateTime.Now);
            using (FrmDeliving form = new FrmDeliving())
            {
                Open(form);
                DataGridView grid = form.winGridViewPager1.dataGridView1;
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(underWay, grid.Rows[0].Cells["OrderNumber"].Value);
                // Compared as ARGB values, so colours built in different ways but with the same
                // value match.
                Assert.Equal(Color.FromArgb(0xFF, 0x80, 0x80).ToArgb(), grid.Rows[0].DefaultCellStyle.BackColor.ToArgb());
            }
        }
    }
}
