/*
 * Dispatches one order. The caller sets OrderNumber, Load fills the deliver-man list and shows the
 * order's number, customer and amount due, and OK calls DealOrder. DealOrder re-reads the order,
 * checks its status, saves it as 发货中, reduces stock and then raises a low-stock notice for the
 * current shop. OK is enabled only when the user has the Order/Modify function. The dialog closes
 * with OK only after a successful dispatch; errors are logged and shown, and the dialog stays
 * open.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 派送: the caller sets OrderNumber to an order that is 执行中. Dispatching sets the deliver man
    /// and the start time, makes the order 发货中 and takes its goods out of stock.
    /// </summary>
    public class FrmDealOrder : BaseForm
    {
        /// <summary>
        /// Read in Load and again in DealOrder, so it must be set before the form is shown.
        /// </summary>
        public string OrderNumber = string.Empty;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblOrderNumber;
        private Label lblCustomer;
        private Label lblYinshou;
        internal ComboBox cmbDeliverMan;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        public FrmDealOrder()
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblOrderNumber = new Label();
            this.lblCustomer = new Label();
            this.lblYinshou = new Label();
            this.cmbDeliverMan = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 24);
            this.label1.Text = "订单编号";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 54);
            this.label2.Text = "客户";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 84);
            this.label3.Text = "应收金额";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(24, 116);
            this.label4.Text = "送货人";
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new Point(100, 24);
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new Point(100, 54);
            this.lblYinshou.AutoSize = true;
            this.lblYinshou.Location = new Point(100, 84);
            this.cmbDeliverMan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDeliverMan.Location = new Point(100, 112);
            this.cmbDeliverMan.Name = "cmbDeliverMan";
            this.cmbDeliverMan.Size = new Size(160, 20);
            this.cmbDeliverMan.TabIndex = 0;
            this.btnOK.Location = new Point(160, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "派送(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(260, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnCancel;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(360, 200);
            base.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.lblOrderNumber, this.lblCustomer, this.lblYinshou, this.cmbDeliverMan, this.btnOK, this.btnCancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmDealOrder";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "派送";
            this.Text = "派送";
            base.Load += new EventHandler(this.FrmDealOrder_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmDealOrder_Load(object sender, EventArgs e)
        {
            // The shop's deliver men, then self-pickup, as in FrmEditOrder and FrmConfirmOrder.
            this.cmbDeliverMan.Items.Clear();
            // Single quotes in the shop ID are doubled so the ID stays inside the SQL string
            // literal.
            List<DeliverManInfo> list = BLLFactory<DeliverMan>.Instance.Find(string.Format("Shop_ID='{0}'", Portal.gc.CurrentShop.ID.Replace("'", "''")));
            foreach (DeliverManInfo item in list)
            {
                this.cmbDeliverMan.Items.Add(item.Name);
            }
            // Added after the deliver men, so self-pickup is always the last entry.
            this.cmbDeliverMan.Items.Add("客户自提");

            OrderInfo order = BLLFactory<Order>.Instance.GetOrderByNumber(this.OrderNumber);
            // A missing order leaves the three value labels blank; DealOrder checks the order
            // again before dispatching.
            if (order != null)
            {
                this.lblOrderNumber.Text = order.OrderNumber;
                this.lblCustomer.Text = string.Format("{0} ({1})", order.CustomerName, order.CustomerNumber);
                this.lblYinshou.Text = order.Yinshou.ToString("f2");
            }
            this.btnOK.Enabled = Portal.gc.HasFunction("Order/Modify");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The list is a DropDownList, so Text stays empty until an entry is picked.
            if (this.cmbDeliverMan.Text.Length == 0)
            {
                MessageUtil.ShowTips("请选择送货人");
                this.cmbDeliverMan.Focus();
                return;
            }
            try
            {
                // DealOrder re-reads the order rather than relying on what Load showed, so an
                // order already dispatched, or one handled elsewhere meanwhile, ends up here.
                if (!this.DealOrder())
                {
                    MessageUtil.ShowTips("订单已经处理，不能执行此操作");
                    return;
                }
                MessageUtil.ShowTips("订单已经置为 \"发货中\" 状态，并更新了库存。");
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Dispatches the order with the chosen deliver man. False, with nothing changed, when the
        /// order is missing or no longer 执行中 (so its goods never leave stock twice).
        /// </summary>
        internal bool DealOrder()
        {
            OrderInfo order = BLLFactory<Order>.Instance.GetOrderByNumber(this.OrderNumber);
            if (order == null || order.OrderStatus != OrderStatus.执行中)
            {
                return false;
            }
            order.OrderStatus = OrderStatus.发货中;
            order.DeliverMan = this.cmbDeliverMan.Text;
            order.DeliverDateStart = DateTime.Now;
            order.LastUpdated = DateTime.Now;
            // The order is saved before stock is reduced; if ReduceStockByOrder throws, the order
            // remains 发货中 and btnOK_Click logs and shows the error.
            BLLFactory<Order>.Instance.Update(order, order.ID);
            BLLFactory<Stock>.Instance.ReduceStockByOrder(order.OrderNumber, order.Shop_ID);
            // Checked after every dispatch, so the notice repeats each time stock is low, not only
            // when it first drops.
            if (BLLFactory<Stock>.Instance.CheckStockLowWarning(Portal.gc.CurrentShop.ID))
            {
                string message = string.Format("{0} 库存已经处于低库存预警状态\r\n请及时补充库存", Portal.gc.CurrentShop.ShopName);
                Portal.gc.Notify(string.Format("{0} 低库存预警", Portal.gc.CurrentShop.ShopName), message);
            }
            return true;
        }
    }
}
