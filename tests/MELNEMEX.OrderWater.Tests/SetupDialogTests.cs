/*
 * Drives the setup dialogs built on FrmBasicInfo<T> as a user would: fill the boxes, then call
 * Save, DeleteCurrent or ChangePassword. Each test then reads the outcome back through BLLFactory,
 * which is where other screens get it. Open makes every record selectable, and LogIn sets the shop
 * and login on Portal.gc for the dialogs that depend on them. CloseNextMessageBox must be armed
 * before the call that shows the box, because that call does not return until the box closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.OrderWater.ServerSide;
using Xunit;

namespace MELNEMEX.OrderWater.Tests
{
    /// <summary>
    /// The 基本信息 dialogs, through their own code (shown under Xvfb): each saves what the rest of
    /// the program reads.
    /// </summary>
    public class SetupDialogTests
    {
        /// <summary>
        /// Shows the dialog with all records on one page, so that any of them can be selected.
        /// </summary>
        private static F Open<F, T>(F form) where F : FrmBasicInfo<T> where T : BaseEntity, new()
        {
            // With all rows on one page, SelectRecord and the grid asserts can reach a record
            // inserted just before, even when the table holds many rows from other tests.
            form.winGridViewPager1.PagerInfo.PageSize = 100000;
            form.Show();
            // Pumps pending window messages so that work queued while the form was shown is done
            // before the test reads its controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Closes the message box that the next call shows, once its modal loop runs.
        /// </summary>
        private static void CloseNextMessageBox()
        {
            // This is a WinForms timer, so Tick runs on this thread's message loop, which a modal
            // loop keeps pumping while the next call waits.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Takes the first open form whose Modal is true. Until one appears, the timer
                // keeps ticking every 100 ms.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    // The timer is disposed before the box is closed, so it cannot fire again for
                    // a later box.
                    timer.Dispose();
                    box.Close();
                }
            };
            timer.Start();
        }

        private static void LogIn(ShopInfo shop)
        {
            // The shop is set before logging in, and the login as admin/admin expects that account
            // to exist in the test database.
            Portal.gc.CurrentShop = shop;
            Portal.gc.LoginInfo = BLLFactory<Admin>.Instance.VeryfyLogin("admin", "admin");
        }

        [Fact]
        public void CustomerType_TypedDiscount_IsTheDiscountOfThatType()
        {
            string name = "批发" + Data.NewId().Substring(0, 6);
            using (FrmCustomerType form = Open<FrmCustomerType, CustomerTypeInfo>(new FrmCustomerType()))
            {
                // The sender and event arguments are passed as null, so the test relies on the
                // handler not reading them.
                form.btnNew_Click(null, null);
                form.txtCustomerType.Text = name;
                // Typed into the box and not yet taken into its Value, as when 保存 is clicked.
                form.txtDiscount.Text = "0.9";

                Assert.True(form.Save());
            }

            Assert.Equal(0.9, BLLFactory<CustomerType>.Instance.GetDiscount(name));
        }

        [Fact]
        public void Discount_BreakSavedForAProduct_IsTheDiscountFromThatQuantity()
        {
            ProductInfo product = Data.Product(6m, 10m);
            using (FrmDiscount form = Open<FrmDiscount, QuantityDiscountInfo>(new FrmDiscount()))
            {
                form.btnNew_Click(null, null);
                // First throws if the new product is missing from the combo, so this line also
                // checks that the dialog offers a product created just before it opened.
                form.cmbProduct.SelectedItem = form.cmbProduct.Items.Cast<CListItem>().First(i => i.Value == product.ID);
                form.txtQuantity.Text = "10";
                form.txtDiscount.Text = "0.8";

                Assert.True(form.Save());
            }

            Assert.Equal(0.8, BLLFactory<QuantityDiscount>.Instance.GetDiscount(10, product.ID));
            // Besides the id, the saved break carries the product's name.
            Assert.Equal(product.ProductName, BLLFactory<QuantityDiscount>.Instance.FindSingle(string.Format("Product_ID='{0}'", product.ID)).ProductName);
        }

        [Fact]
        public void ProductType_New_IsAmongTheTypesTheOrderFormLists()
        {
            string name = "桶装" + Data.NewId().Substring(0, 6);
            using (FrmProductType form = Open<FrmProductType, ProductTypeInfo>(new FrmProductType()))
            {
                form.btnNew_Click(null, null);
                form.txtName.Text = name;

                Assert.True(form.Save());
                // After saving, the grid has selected the new record's row.
                Assert.Equal(name, form.winGridViewPager1.dataGridView1.SelectedRows[0].Cells["Name"].Value);
            }

            Assert.Contains(name, BLLFactory<ProductType>.Instance.GetAll().Select(t => t.Name));
        }

        [Fact]
        public void CustomerArea_SelectedAndChanged_IsUpdatedInPlace()
        {
            CustomerAreaInfo area = new CustomerAreaInfo { ID = Data.NewId(), Area = "东区" };
            BLLFactory<CustomerArea>.Instance.Insert(area);
            // The count is taken after the insert and before the dialog opens, so it is equal
            // afterwards only if saving a selected record updates it rather than adding a new one.
            int count = BLLFactory<CustomerArea>.Instance.GetRecordCount();
            using (FrmCustomerArea form = Open<FrmCustomerArea, CustomerAreaInfo>(new FrmCustomerArea()))
            {
                form.SelectRecord(area.ID);
                Assert.Equal("东区", form.txtArea.Text);
                form.txtArea.Text = "东城区";

                Assert.True(form.Save());
            }

            Assert.Equal("东城区", BLLFactory<CustomerArea>.Instance.FindByID(area.ID).Area);
            Assert.Equal(count, BLLFactory<CustomerArea>.Instance.GetRecordCount());
        }

        [Fact]
        public void Manufacture_DeleteCurrent_RemovesTheSelectedRecord()
        {
            ManufactureInfo maker = new ManufactureInfo { ID = Data.NewId(), Name = "水厂" };
            BLLFactory<Manufacture>.Instance.Insert(maker);
            using (FrmManufacture form = Open<FrmManufacture, ManufactureInfo>(new FrmManufacture()))
            {
                form.SelectRecord(maker.ID);
                // CurrentID is checked first, so that DeleteCurrent is known to act on this record
                // and not on whatever row was selected first.
                Assert.Equal(maker.ID, form.CurrentID);

                form.DeleteCurrent();
            }

            Assert.Null(BLLFactory<Manufacture>.Instance.FindByID(maker.ID));
        }

        [Fact]
        public void Deliver_NewWithAColour_ColoursHisOrders_AndOnlyTheShopsOwnAreListed()
        {
            ShopInfo shop = Data.Shop();
            ShopInfo otherShop = Data.Shop();
            LogIn(shop);
            string other = Data.NewId();
            // A deliverer of another shop, who must not appear in the grid below.
            BLLFactory<DeliverMan>.Instance.Insert(new DeliverManInfo { ID = other, Name = "别店", Shop_ID = otherShop.ID });
            string name = "王" + Data.NewId().Substring(0, 6);
            using (FrmDeliver form = Open<FrmDeliver, DeliverManInfo>(new FrmDeliver()))
            {
                form.btnNew_Click(null, null);
                form.txtName.Text = name;
                // Partial text names no colour: the box keeps the window's colour and 保存 refuses it.
                form.txtDisplayColor.Text = "#0";
                Assert.Equal(SystemColors.Window, form.txtDisplayColor.BackColor);
                // The failing Save shows a message box, so the closer is armed before it.
                CloseNextMessageBox();
                Assert.False(form.Save());
                form.txtDisplayColor.Text = "#FF8080";

                Assert.True(form.Save());
                // The colours are compared by ARGB because Color equality also compares named
                // state, and a named colour and its ARGB value are not equal.
                Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), form.txtDisplayColor.BackColor.ToArgb());
                // Only the new deliverer is listed: the current shop is fresh, and the other
                // shop's deliverer is left out.
                Assert.Equal(new[] { name }, form.winGridViewPager1.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Name"].Value));
            }

            DeliverManInfo saved = BLLFactory<DeliverMan>.Instance.FindSingle(string.Format("Name='{0}'", name));
            Assert.Equal(shop.ID, saved.Shop_ID);
            // The stored colour of the deliverer, once GetColor turns it back into a Color, has
            // the same ARGB as the one typed.
            Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), Portal.gc.GetColor(BLLFactory<DeliverMan>.Instance.GetDeliverManColor(name)).ToArgb());
        }

        [Fact]
        public void Shop_NewPassword_IsTheOneVeryfyLoginAccepts_AndSavingDetailsKeepsIt()
        {
            ShopInfo shop = new ShopInfo { ID = Data.NewId(), ShopName = "分店", Password = EncodeHelper.DesEncrypt("") };
            BLLFactory<Shop>.Instance.Insert(shop);
            LogIn(shop);
            using (FrmShop form = Open<FrmShop, ShopInfo>(new FrmShop()))
            {
                form.txtOldPassword.Text = "";
                form.txtNewPassword.Text = "abc";
                form.txtNewPassword2.Text = "abd";
                // ChangePassword returns an error message or null on success. The mismatch between
                // the two new boxes is reported with the message shown.
                Assert.Equal("两次输入的新密码不一致", form.ChangePassword());
                form.txtNewPassword2.Text = "abc";
                Assert.Null(form.ChangePassword());

                // The old password is now "abc", so "wrong" is refused even though both new boxes
                // agree.
                form.txtOldPassword.Text = "wrong";
                form.txtNewPassword.Text = form.txtNewPassword2.Text = "xyz";
                Assert.Equal("原密码不正确", form.ChangePassword());

                form.txtShopName.Text = "东门店";
                // Saving the shop's details after the change must not overwrite the new password,
                // as the VeryfyLogin asserts show.
                Assert.True(form.Save());
            }

            Assert.NotNull(BLLFactory<Shop>.Instance.VeryfyLogin(shop.ID, "abc"));
            Assert.Null(BLLFactory<Shop>.Instance.VeryfyLogin(shop.ID, ""));
            // The rename reaches both the current shop object and the stored row.
            Assert.Equal("东门店", Portal.gc.CurrentShop.ShopName);
            Assert.Equal("东门店", BLLFactory<Shop>.Instance.FindByID(shop.ID).ShopName);
        }

        [Fact]
        public void CustomerAlarm_New_KeepsItsDaysAndTickets()
        {
            string note = Data.NewId();
            using (FrmCustomerAlarm form = Open<FrmCustomerAlarm, CustomerAlarmInfo>(new FrmCustomerAlarm()))
            {
                form.btnNew_Click(null, null);
                form.txtAlarmDays.Text = "7";
                form.txtAlarmLeftTikets.Text = "3";
                form.txtNote.Text = note;

                Assert.True(form.Save());
            }

            CustomerAlarmInfo saved = BLLFactory<CustomerAlarm>.Instance.FindSingle(string.Format("Note='{0}'", note));
            Assert.Equal(7, saved.AlarmDays);
            Assert.Equal(3, saved.AlarmLeftTikets);
        }

        [Fact]
        public void ImportCustomer_OfAnAccessFile_ReportsThatOleDbIsMissingHere_AndAddsNoCustomer()
        {
            // GetTempFileName creates an empty file. The ".none" path below does not exist, while
            // the bare path does.
            string file = Path.GetTempFileName();
            int before = BLLFactory<Customer>.Instance.GetRecordCount();
            using (FrmImportCustomerData form = new FrmImportCustomerData())
            {
                form.Show();
                // A path that does not exist gets the prompt to choose a file, not an OLE DB
                // error.
                form.txtFile.Text = file + ".none";
                Assert.False(form.Import());
                Assert.Equal("请选择要导入的 Access 文件", form.lblResult.Text);

                form.txtFile.Text = file;
                // The existing file gets past the path check and fails when opened, with a message
                // naming OLE DB.
                Assert.False(form.Import());
                Assert.Contains("OLE DB", form.lblResult.Text);
            }
            File.Delete(file);
            // No half-made OLE DB connection is left whose finalizer would end the process.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // Neither failed import added a customer.
            Assert.Equal(before, BLLFactory<Customer>.Instance.GetRecordCount());
        }
    }
}
