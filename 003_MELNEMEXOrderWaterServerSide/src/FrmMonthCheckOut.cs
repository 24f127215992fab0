/*
 * Settles one customer's open orders for a chosen month in the current shop. The Load handler
 * fills the customer list and grid columns, and enables settling only for users with the
 * month-check permission. A search runs BindData, which queries the business layer for the month,
 * keeps the current shop's rows in the shared orders view, and shows their count and total.
 * CheckOut then settles exactly the rows of that view, so a search must come before a settlement.
 * After settling, the form searches again and asks the main dialog to refresh related windows.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.Pager.WinControl;

    /// <summary>
    /// 月结: lists one customer's orders of one month that are not yet done (neither 执行完毕 nor
    /// 已取消) in the current shop, with their total, and settles them all: each becomes 执行完毕
    /// with the payment 月结.
    /// </summary>
    public class FrmMonthCheckOut : BaseForm
    {
        private Panel panel1;
        private Label label1;
        private Label label2;
        internal ACComboBox cmbNumber;
        internal DateTimePicker dtpMonth;
        private Label lblCustomerName;
        private Button btnSearch;
        private WinGridViewPager winGridViewPager1;
        private Panel panel2;
        internal Label lblTotal;
        private Button btnCheckOut;
        private Button btnClose;
        private IContainer components = null;

        /// <summary>
        /// The orders shown, as the last search found them; CheckOut settles these.
        /// </summary>
        private DataView orders;

        public FrmMonthCheckOut()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cmbNumber = new ACComboBox();
            this.dtpMonth = new DateTimePicker();
            this.lblCustomerName = new Label();
            this.btnSearch = new Button();
            this.winGridViewPager1 = new WinGridViewPager();
            this.panel2 = new Panel();
            this.lblTotal = new Label();
            this.btnCheckOut = new Button();
            this.btnClose = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Text = "客户编号";
            this.cmbNumber.Location = new Point(70, 12);
            this.cmbNumber.Name = "cmbNumber";
            this.cmbNumber.Size = new Size(120, 20);
            this.cmbNumber.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(206, 16);
            this.label2.Text = "月份";
            this.dtpMonth.CustomFormat = "yyyy-MM";
            this.dtpMonth.Format = DateTimePickerFormat.Custom;
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Location = new Point(240, 12);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.Size = new Size(90, 21);
            this.dtpMonth.TabIndex = 1;
            this.btnSearch.Location = new Point(346, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询(&Q)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Location = new Point(436, 16);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.cmbNumber, this.label2, this.dtpMonth, this.btnSearch, this.lblCustomerName });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Size = new Size(640, 44);
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 3;
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new Point(12, 14);
            this.btnCheckOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCheckOut.Location = new Point(456, 9);
            this.btnCheckOut.Name = "btnCheckOut";
            this.btnCheckOut.Size = new Size(90, 23);
            this.btnCheckOut.TabIndex = 4;
            this.btnCheckOut.Text = "月结(&C)";
            this.btnCheckOut.UseVisualStyleBackColor = true;
            this.btnCheckOut.Click += new EventHandler(this.btnCheckOut_Click);
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(554, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.panel2.Controls.AddRange(new Control[] { this.lblTotal, this.btnCheckOut, this.btnClose });
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Size = new Size(640, 42);
            base.AcceptButton = this.btnSearch;
            base.CancelButton = this.btnClose;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(640, 400);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "FrmMonthCheckOut";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "月结";
            this.Text = "月结";
            base.Load += new EventHandler(this.FrmMonthCheckOut_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }

        private void FrmMonthCheckOut_Load(object sender, EventArgs e)
        {
            // These numbers only fill the list; BindData searches with cmbNumber.Text, not with a
            // selected index.
            foreach (string number in BLLFactory<Customer>.Instance.GetAllCustomerNumber())
            {
                this.cmbNumber.Items.Add(number);
            }
            this.winGridViewPager1.DisplayColumns = "OrderNumber,CustomerName,Yinshou,OrderDate,DeliverMan,OrderStatus,PaymentType,ShipAddress,Note";
            this.winGridViewPager1.AddColumnAlias("OrderNumber", "订单编号");
            this.winGridViewPager1.AddColumnAlias("CustomerName", "客户名称");
            this.winGridViewPager1.AddColumnAlias("Yinshou", "应收金额");
            this.winGridViewPager1.AddColumnAlias("OrderDate", "订单日期");
            this.winGridViewPager1.AddColumnAlias("DeliverMan", "送货人");
            this.winGridViewPager1.AddColumnAlias("OrderStatus", "订单状态");
            this.winGridViewPager1.AddColumnAlias("PaymentType", "支付方式");
            this.winGridViewPager1.AddColumnAlias("ShipAddress", "送货地址");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            // Searching stays open to everyone, but settling needs the Order/MonthCheck function.
            this.btnCheckOut.Enabled = Portal.gc.HasFunction("Order/MonthCheck");
        }

        /// <summary>
        /// Finds the open orders of the customer in the chosen month (from its first day to the
        /// first day of the next) and shows them with their count and total.
        /// </summary>
        internal void BindData()
        {
            string number = this.cmbNumber.Text.Trim();
            CustomerInfo customer = BLLFactory<Customer>.Instance.GetByCustomerNumber(number);
            // An unknown number leaves the name blank, but the search still runs with that number.
            this.lblCustomerName.Text = (customer == null) ? string.Empty : customer.Name;
            // The day is reset to 1, so a picker value in the middle of a month still gives that
            // month's first day. AddMonths(1) gives the exclusive end, and a December value rolls
            // over to January of the next year.
            DateTime start = new DateTime(this.dtpMonth.Value.Year, this.dtpMonth.Value.Month, 1);
            DataTable table = BLLFactory<Order>.Instance.GetMonthlyUnDealOrder(start, start.AddMonths(1), number);
            // Single quotes in the shop ID are doubled so it stays one string literal inside the
            // RowFilter expression. Rows are sorted by OrderDate.
            this.orders = new DataView(table, string.Format("Shop_ID = '{0}'", Portal.gc.CurrentShop.ID.Replace("'", "''")), "OrderDate", DataViewRowState.CurrentRows);
            decimal total = 0;
            foreach (DataRowView row in this.orders)
            {
                // The total is summed as a decimal; for example, 12.5 and 30 give 42.5, which the
                // label shows as 42.50.
                total += Convert.ToDecimal(row["Yinshou"]);
            }
            this.winGridViewPager1.DataSource = this.orders;
            // The same label text is repeated in the confirmation prompt before settling.
            this.lblTotal.Text = string.Format("未结订单 {0} 张，应收合计 {1:f2} 元", this.orders.Count, total);
        }

        /// <summary>
        /// Settles the orders shown: each becomes 执行完毕 with the payment 月结. Returns how many.
        /// </summary>
        internal int CheckOut()
        {
            int count = 0;
            // Each row is reloaded by ID, so only status, payment type and LastUpdated are changed
            // on the stored order. A row whose order can no longer be found is skipped and not
            // counted, so the result can be lower than the number shown.
            foreach (DataRowView row in this.orders)
            {
                OrderInfo order = BLLFactory<Order>.Instance.FindByID(row["ID"].ToString());
                if (order != null)
                {
                    order.OrderStatus = OrderStatus.执行完毕;
                    order.PaymentType = PaymentType.月结;
                    order.LastUpdated = DateTime.Now;
                    BLLFactory<Order>.Instance.Update(order, order.ID);
                    count++;
                }
            }
            return count;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (this.cmbNumber.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请输入客户编号");
                this.cmbNumber.Focus();
                return;
            }
            this.BindData();
        }

        private void btnCheckOut_Click(object sender, EventArgs e)
        {
            // orders stays null until the first search.
            if (this.orders == null || this.orders.Count == 0)
            {
                MessageUtil.ShowTips("没有需要月结的订单，请先查询");
                return;
            }
            if (MessageUtil.ShowYesNoAndTips(string.Format("{0}\r\n您确定将这些订单按月结方式结帐么？", this.lblTotal.Text)) == DialogResult.No)
            {
                return;
            }
            try
            {
                // Orders updated before an exception stay settled. The catch only logs the error
                // and shows its message, and the list is not searched again in that case.
                int count = this.CheckOut();
                MessageUtil.ShowTips(string.Format("月结成功，共结帐 {0} 张订单", count));
                // BindData reads the combo and picker again, so the grid now shows what the
                // current inputs find.
                this.BindData();
                Portal.gc.MainDialog.RefreshRelateWin();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }
    }
}
