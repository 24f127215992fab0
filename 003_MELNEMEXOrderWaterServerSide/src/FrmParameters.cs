/*
 * Presents a panel of buttons, each opening one basic-information setup screen, and on load
 * enables each button according to a permission check. Clicks are wired in InitializeComponent to
 * the handlers below, which create the chosen form, run it and release it. Load fires after
 * InitializeComponent, so the buttons exist when their Enabled state is set.
 */
using System;
using System.Windows.Forms;

namespace MELNEMEX.OrderWater.ServerSide
{
    public partial class FrmParameters : BaseForm
    {
        public FrmParameters()
        {
            // Builds the buttons and hooks up their ClickButtonArea handlers and the form's Load
            // handler; none of the code below works until this has run.
            InitializeComponent();
        }

        /// <summary>
        /// Each setup screen opens modally and is built fresh per click, so it blocks this screen
        /// until closed; it is disposed once closed.
        /// </summary>
        private void btnCustomerArea_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmCustomerArea f = new FrmCustomerArea();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnCustomerType_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmCustomerType f = new FrmCustomerType();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnProductType_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmProductType f = new FrmProductType();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnManufacture_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmManufacture f = new FrmManufacture();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnDeliverMan_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmDeliver f = new FrmDeliver();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnShopInfo_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmShop f = new FrmShop();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnDiscount_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmDiscount f = new FrmDiscount();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnDelivingAlarm_ClickButtonArea(Object Sender, EventArgs e)
        {
            FrmCustomerAlarm f = new FrmCustomerAlarm();
            f.ShowDialog();
            f.Dispose();
        }

        private void btnImportCustomer_ClickButtonArea(Object Sender, EventArgs e)
        {
            // Unlike the other handlers, this opens the import screen with Show, so it is
            // modeless: this screen stays usable and the handler returns at once instead of
            // disposing the form.
            FrmImportCustomerData f = new FrmImportCustomerData();
            f.Show();
        }

        private void FrmParameters_Load(object sender, EventArgs e)
        {
            // Each button's Enabled follows Portal.gc.HasFunction for its path key, so a false
            // result leaves that button shown but not clickable. The discount button is not set
            // here; it stays as the designer left it, hidden.
            btnCustomerArea.Enabled = Portal.gc.HasFunction("BasicInfo/CustomerArea");
            btnCustomerType.Enabled = Portal.gc.HasFunction("BasicInfo/CustomerType");
            btnDeliverMan.Enabled = Portal.gc.HasFunction("BasicInfo/Deliver");
            btnDelivingAlarm.Enabled = Portal.gc.HasFunction("BasicInfo/CustomerAlarm");
            btnManufacture.Enabled = Portal.gc.HasFunction("BasicInfo/Manufacture");
            btnImportCustomer.Enabled = Portal.gc.HasFunction("Customer/Import");
            btnProductType.Enabled = Portal.gc.HasFunction("BasicInfo/ProductType");
            btnShopInfo.Enabled = Portal.gc.HasFunction("BasicInfo/Shop");
        }
    }
}
