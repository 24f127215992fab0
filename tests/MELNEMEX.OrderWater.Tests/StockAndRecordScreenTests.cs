/*
 * Drives the product, stock, finance, after-sale, call and login-record screens, calling their own
 * methods and reading their grids. Each test starts with SignInToNewShop, so the shop-filtered
 * grids hold only that test's rows and Single or Empty can be asserted. Listed reads a grid's
 * bound list, and Private reaches non-public fields of a form by reflection. The call tests wire
 * the phone box of MainToolWindow and raise a call on it, then look for the order form that the
 * call opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxPHONIC_USBLib;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.ServerSide;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    /// <summary>
    /// The product, stock, finance, after-sale and record screens, through their own code (run
    /// under Xvfb), each in a shop of its own.
    /// </summary>
    public class StockAndRecordScreenTests
    {
        /// <summary>
        /// Creates a fresh shop and makes it current under the admin login, which the screens read
        /// when saving and when filtering what they list.
        /// </summary>
        private static ShopInfo SignInToNewShop()
        {
            ShopInfo shop = Data.Shop();
            Portal.gc.LoginInfo = BLLFactory<Admin>.Instance.VeryfyLogin("admin", "admin");
            Portal.gc.CurrentShop = shop;
            return shop;
        }

        /// <summary>
        /// The name is returned because the screens' type combos are matched by text with
        /// FindStringExact. The random suffix makes that match unique.
        /// </summary>
        private static string NewProductType()
        {
            ProductTypeInfo type = new ProductTypeInfo { ID = Data.NewId(), Name = "类型" + Data.NewId().Substring(0, 8) };
            BLLFactory<ProductType>.Instance.Insert(type);
            return type.Name;
        }

        /// <summary>The records a screen's grid lists, as the list it was given.</summary>
        private static List<T> Listed<T>(MELNEMEX.Pager.WinControl.WinGridViewPager grid)
        {
            // The cast throws if the grid is bound to something other than an IEnumerable<T>,
            // which is why the product grid is read as a DataTable instead.
            return ((IEnumerable<T>)grid.DataSource).ToList();
        }

        private static T Private<T>(object owner, string field)
        {
            // GetField with these flags only finds fields declared on the runtime type. A misspelt
            // name gives null and then a NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ProductAddedInProductScreen_IsListedUnderItsType_AndOfferedWhenOrdering()
        {
            SignInToNewShop();
            string type = NewProductType();
            string name = "水" + Data.NewId().Substring(0, 8);
            using (FrmProduct products = new FrmProduct())
            {
                products.Show();
                // FindStringExact returns -1 when the text is absent, which would leave no type
                // selected.
                products.cmbEditType.SelectedIndex = products.cmbEditType.FindStringExact(type);
                products.txtName.Text = name;
                products.txtOfferPrice.Text = "8";
                products.txtSalePrice.Text = "12.50";

                Assert.True(products.SaveProduct());

                // After the save, the type filter shows the saved product's type. Because that
                // type is new, the grid holds exactly one row.
                Assert.Equal(type, products.cmbType.Text);
                DataRow listed = ((DataTable)products.winGridViewPager1.DataSource).Rows.Cast<DataRow>().Single();
                Assert.Equal(name, listed["ProductName"]);
                Assert.Equal(12.50m, listed["SalePrice"]);
            }

            using (FrmEditOrder order = new FrmEditOrder())
            {
                order.Show();
                // Choosing the type on the order form fills its product list with the products of
                // that type, so the new product can be ordered.
                ComboBox orderTypes = Private<ComboBox>(order, "cmbProductType");
                orderTypes.SelectedIndex = orderTypes.FindStringExact(type);
                DataTable offered = Private<MyCustomControls.InheritedCombo.MultiColumnComboBox>(order, "cmbProductList").Table;
                Assert.Contains(offered.Rows.Cast<DataRow>(), r => (string)r["ProductName"] == name);
                order.Close();
            }
        }

        [Fact]
        public void ReceiptOfTen_RaisesTheStockByTen_AndTheLowWarningShowsWhenStockFallsToItsMark()
        {
            ShopInfo shop = SignInToNewShop();
            string type = NewProductType();
            ProductInfo water = new ProductInfo { ID = Data.NewId(), ProductType = type, ProductName = "水" + Data.NewId().Substring(0, 8), OfferPrice = 8m, SalePrice = 12m };
            BLLFactory<Product>.Instance.Insert(water);
            // Judging by the warning test in StockTests, the last two arguments act as the low and
            // high marks, so -1 and 0 leave both warnings off. The stock starts at 2.
            StockInfo stock = Data.Stock(shop.ID, water, 2, -1, 0);
            using (FrmStock screen = new FrmStock())
            {
                screen.Show();
                screen.cmbProductType.SelectedIndex = screen.cmbProductType.FindStringExact(type);
                // Index 0 is the product: the new type holds only this one.
                screen.cmbProduct.SelectedIndex = 0;
                screen.txtQuantity.Text = "10";
                Assert.True(screen.AddLine());

                // Trace: 2 in stock plus a receipt of 10 gives 12, and the receipt line costs 10 ×
                // 8 = 80 at the offer price.
                Assert.True(screen.SaveStorage());

                Assert.Same(screen.tabStock, screen.tabControl1.SelectedTab);
                Assert.Equal(12, Listed<StockInfo>(screen.winGridViewPager1).Single().StockAmount);
                StorageDetailInfo line = Listed<StorageDetailInfo>(screen.winGridViewPager3).Single();
                Assert.Equal(10, line.Quantity);
                Assert.Equal(80m, line.StockMoney);
                Assert.Equal("库存正常", screen.lblWarning.Text);

                // LoadEdit puts the stock row into the edit boxes so that its marks can be saved:
                // a low mark of 5 and a high mark of 0, where 0 turns the high warning off.
                screen.LoadEdit(stock.ID);
                screen.txtLowWarning.Text = "5";
                screen.txtHighWarning.Text = "0";
                Assert.True(screen.SaveStockWarning());
                Assert.Equal("库存正常", screen.lblWarning.Text);

                string number = BLLFactory<Order>.Instance.GenerateOrderNumber(shop.ID);
                // An order of 7 at the sale price of 12 totals 84. Reducing stock by that order
                // takes 12 down to 5, which is exactly the low mark.
                BLLFactory<Order>.Instance.SaveOrder(Data.Order(number, Data.Customer(shop.ID), 84m), new List<OrderDetailInfo> { Data.Line(number, shop.ID, water, 7) });
                BLLFactory<Stock>.Instance.ReduceStockByOrder(number, shop.ID);
                // The stock changed outside the screen, so the grid and warning label are rebound
                // before they are read.
                screen.BindData();

                Assert.Equal(5, Listed<StockInfo>(screen.winGridViewPager1).Single().StockAmount);
                Assert.Contains("库存已降到下限", screen.lblWarning.Text);
                screen.Close();
            }
        }

        [Fact]
        public void PaymentRegistered_IsListedWithItsCustomer()
        {
            ShopInfo shop = SignInToNewShop();
            CustomerInfo customer = Data.Customer(shop.ID);
            using (FrmBizIncome screen = new FrmBizIncome())
            {
                screen.Show();
                // Only the customer number is typed. The saved income is expected to resolve the
                // customer's id and name from it.
                screen.cmbCustomerNumber.Text = customer.Number;
                screen.txtAmount.Text = "150";

                Assert.True(screen.SaveIncome());

                BizIncomeInfo listed = Listed<BizIncomeInfo>(screen.winGridViewPager1).Single();
                Assert.Equal(customer.ID, listed.Customer_ID);
                Assert.Equal(customer.Name, listed.CustomerName);
                Assert.Equal(150m, listed.Amount);
                // The operator recorded is the signed-in admin's name, the same name the
                // login-record test reads.
                Assert.Equal("管理员", listed.Operator);
                screen.Close();
            }
        }

        [Fact]
        public void ExpenseAndIncome_AreRegistered_AndEachListedUnderItsOwnTypeOnly()
        {
            SignInToNewShop();
            using (FrmOtherIncome screen = new FrmOtherIncome())
            {
                screen.Show();
                // As the tool window opens 其他支出款, then 其他收入款.
                screen.cmbOperateType.Text = "其他支出款";
                // BindData after each change of type makes the grid and the next save follow the
                // chosen type.
                screen.BindData();
                screen.txtProject.Text = "电费";
                screen.txtQuantity.Text = "2";
                screen.txtPrice.Text = "50.5";
                // The amount is worked out as quantity × price: 2 × 50.5 = 101.00. For the income
                // below, it is typed directly.
                Assert.Equal("101.00", screen.txtAmount.Text);
                Assert.True(screen.SaveRecord());

                screen.cmbOperateType.Text = "其他收入款";
                screen.BindData();
                // The expense saved just before is not listed under the income type.
                Assert.Empty(Listed<OtherIncomeInfo>(screen.winGridViewPager1));
                screen.txtProject.Text = "押金";
                screen.txtAmount.Text = "30";
                Assert.True(screen.SaveRecord());
                OtherIncomeInfo income = Listed<OtherIncomeInfo>(screen.winGridViewPager1).Single();
                Assert.Equal("其他收入款", income.OperateType);
                Assert.Equal(30m, income.Amount);

                screen.cmbOperateType.Text = "其他支出款";
                screen.BindData();
                // Back under the expense type, only the expense appears, with its worked amount of
                // 101.
                OtherIncomeInfo expense = Listed<OtherIncomeInfo>(screen.winGridViewPager1).Single();
                Assert.Equal("电费", expense.Project);
                Assert.Equal(101m, expense.Amount);
                screen.Close();
            }
        }

        [Fact]
        public void CleaningRecord_IsRegisteredForTheCustomer_AndListedUnderCleaningOnly()
        {
            ShopInfo shop = SignInToNewShop();
            CustomerInfo customer = Data.Customer(shop.ID);
            using (FrmMaintenance screen = new FrmMaintenance())
            {
                screen.Show();
                screen.cmbOperateType.Text = "清洗记录";
                screen.BindData();
                screen.cmbCustomerNumber.Text = customer.Number;
                screen.txtNote.Text = "清洗饮水机";

                Assert.True(screen.SaveRecord());

                MaintenaceInfo listed = Listed<MaintenaceInfo>(screen.winGridViewPager1).Single();
                Assert.Equal("清洗记录", listed.OperateType);
                Assert.Equal(customer.Number, listed.CustomerNumber);
                Assert.Equal(customer.Name, listed.CustomerName);
                screen.cmbOperateType.Text = "客户反馈";
                screen.BindData();
                // The cleaning record is not listed under the other type.
                Assert.Empty(Listed<MaintenaceInfo>(screen.winGridViewPager1));
                screen.Close();
            }
        }

        [Fact]
        public void CallFromAKnownCustomersPhone_IsRecorded_AndOpensAnOrderForThatCustomer()
        {
            ShopInfo shop = SignInToNewShop();
            CustomerInfo customer = Data.Customer(shop.ID);
            // Uses the tail of the current tick count to make a number that is unlikely to match
            // another customer's phone.
            customer.Telephone1 = "0" + DateTime.Now.Ticks.ToString().Substring(8);
            BLLFactory<Customer>.Instance.Update(customer, customer.ID);
            using (MainForm main = new MainForm())
            {
                Portal.gc.MainDialog = main;
                main.Show();
                Application.DoEvents();
                // The call-record screen is opened through the main window, and its grid is read
                // after the call.
                FrmComingCall calls = (FrmComingCall)main.ShowContent("来电记录", typeof(FrmComingCall));
                MainToolWindow tools = Private<MainToolWindow>(main, "toolWindow");
                AxPhonic_usb box = Private<AxPhonic_usb>(tools, "axPhonic_usb1");
                // The test config leaves UseCallDevice off, so the box's events are wired here as
                // MainToolWindow_Load wires them when it is on.
                typeof(MainToolWindow).GetMethod("InitCallControl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tools, null);
                // The box announces itself with PLugIn while the device opens.
                box.SimulateDevice = true;
                // The id added here is the one that RaiseCallId uses below, so the call comes from
                // an attached box.
                box.AttachedBoxes.Add(7);
                tools.InitPhonicDevice();

                // The simulated box raises a caller-id event that the wired handlers pass on for
                // recording and for opening an order.
                box.RaiseCallId(7, customer.Telephone1, "10:00");

                ComingCallInfo call = Listed<ComingCallInfo>(calls.winGridViewPager1).Single();
                Assert.Equal(customer.Telephone1, call.CallNumber);
                Assert.Equal(customer.ID, call.Customer_ID);
                // Single throws unless exactly one open order form belongs to this customer.
                FrmEditOrder order = Application.OpenForms.OfType<FrmEditOrder>().Single(f => f.CustomerNumber == customer.Number);
                order.Close();
                main.Close();
            }
        }

        [Fact]
        public void CallFromAnUnknownNumber_IsRecordedWithoutCustomer_AndOpensNoOrder()
        {
            SignInToNewShop();
            // With no main window set, DealWithComingCall runs with Portal.gc alone.
            Portal.gc.MainDialog = null;
            // Order forms left open by other tests are counted first, so only a new one would
            // change the total.
            int ordersOpen = Application.OpenForms.OfType<FrmEditOrder>().Count();

            Portal.gc.DealWithComingCall("0100000000");

            using (FrmComingCall calls = new FrmComingCall())
            {
                calls.Show();
                ComingCallInfo call = Listed<ComingCallInfo>(calls.winGridViewPager1).Single();
                Assert.Equal("0100000000", call.CallNumber);
                // The unknown number is recorded with an empty customer name.
                Assert.Equal("", call.CustomerName);
                calls.Close();
            }
            Assert.Equal(ordersOpen, Application.OpenForms.OfType<FrmEditOrder>().Count());
        }

        [Fact]
        public void OperatorsLogin_ShowsInTheShopsLoginRecords()
        {
            ShopInfo shop = Data.Shop();
            using (FrmLogin login = new FrmLogin())
            {
                // The login form is not shown. Login is called with the fresh shop chosen in its
                // combo.
                login.cmbShop.SelectedItem = login.cmbShop.Items.Cast<CListItem>().Single(i => i.Value == shop.ID);
                login.txtLoginName.Text = "admin";
                login.txtPassword.Text = "admin";
                Assert.True(login.Login());
            }

            using (FrmLogHistroy records = new FrmLogHistroy())
            {
                records.Show();
                // This new shop has exactly one login record, the admin login made just above,
                // with the admin's real name.
                LoginLogInfo listed = Listed<LoginLogInfo>(records.winGridViewPager1).Single();
                Assert.Equal("admin", listed.LoginName);
                Assert.Equal("管理员", listed.RealName);
                records.Close();
            }
        }
    }
}
