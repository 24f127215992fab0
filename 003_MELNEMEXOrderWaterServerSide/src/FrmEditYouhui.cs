/*
 * Edits one bundle offer: its name, date range, bought product and quantity, total price, and
 * optional gift. On load, the product and gift lists are filled with items whose Value is a
 * product ID; the gift list starts with a "none" entry whose value is empty. If ID names a stored
 * bundle, its values are then selected and filled in. Saving runs CheckInput, then SaveYouhui,
 * which inserts or updates and keeps the bundle's ID in ID, so a repeated save updates it.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 套餐信息: one bundle offer (so many of a product for a total price, optionally with a gift
    /// product). An empty ID makes a new bundle; otherwise the bundle with that ID is changed.
    /// </summary>
    public class FrmEditYouhui : BaseForm
    {
        /// <summary>
        /// Empty means a new bundle. The load handler clears it when no bundle is found, and
        /// SaveYouhui sets it after a write.
        /// </summary>
        public string ID = string.Empty;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        internal TextBox txtName;
        internal DateTimePicker dtpStartDate;
        internal DateTimePicker dtpEndDate;
        internal CheckBox chkDisable;
        internal ComboBox cmbProduct;
        internal NumEdit txtQuantity;
        internal NumEdit txtTotalMoney;
        internal ComboBox cmbGift;
        internal NumEdit txtGiftQuantity;
        internal TextBox txtNote;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        public FrmEditYouhui()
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

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            return label;
        }

        /// <summary>
        /// TabIndex is set by hand from 0 on the name box to 11 on Cancel; a new input needs its
        /// own index in that sequence.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = NewLabel("套餐名称", 20, 24);
            this.label2 = NewLabel("开始日期", 20, 56);
            this.label3 = NewLabel("结束日期", 220, 56);
            this.label4 = NewLabel("购买产品", 20, 88);
            this.label5 = NewLabel("购买数量", 20, 120);
            this.label6 = NewLabel("套餐金额", 220, 120);
            this.label7 = NewLabel("赠送产品", 20, 152);
            this.label8 = NewLabel("赠送数量", 20, 184);
            this.label9 = NewLabel("备注", 20, 216);
            this.txtName = new TextBox();
            this.dtpStartDate = new DateTimePicker();
            this.dtpEndDate = new DateTimePicker();
            this.chkDisable = new CheckBox();
            this.cmbProduct = new ComboBox();
            this.txtQuantity = new NumEdit();
            this.txtTotalMoney = new NumEdit();
            this.cmbGift = new ComboBox();
            this.txtGiftQuantity = new NumEdit();
            this.txtNote = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.txtName.Location = new Point(84, 20);
            this.txtName.Size = new Size(200, 21);
            this.txtName.TabIndex = 0;
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new Point(300, 22);
            this.chkDisable.TabIndex = 1;
            this.chkDisable.Text = "套餐禁用";
            this.dtpStartDate.Format = DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new Point(84, 52);
            this.dtpStartDate.Size = new Size(120, 21);
            this.dtpStartDate.TabIndex = 2;
            this.dtpEndDate.Format = DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new Point(284, 52);
            this.dtpEndDate.Size = new Size(120, 21);
            this.dtpEndDate.TabIndex = 3;
            this.cmbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProduct.Location = new Point(84, 84);
            this.cmbProduct.Size = new Size(320, 20);
            this.cmbProduct.TabIndex = 4;
            this.txtQuantity.InputType = NumEdit.NumEditType.Integer;
            this.txtQuantity.Location = new Point(84, 116);
            this.txtQuantity.Size = new Size(120, 21);
            this.txtQuantity.TabIndex = 5;
            this.txtTotalMoney.InputType = NumEdit.NumEditType.Currency;
            this.txtTotalMoney.Location = new Point(284, 116);
            this.txtTotalMoney.Size = new Size(120, 21);
            this.txtTotalMoney.TabIndex = 6;
            this.cmbGift.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGift.Location = new Point(84, 148);
            this.cmbGift.Size = new Size(320, 20);
            this.cmbGift.TabIndex = 7;
            this.txtGiftQuantity.InputType = NumEdit.NumEditType.Integer;
            this.txtGiftQuantity.Location = new Point(84, 180);
            this.txtGiftQuantity.Size = new Size(120, 21);
            this.txtGiftQuantity.TabIndex = 8;
            this.txtNote.Location = new Point(84, 212);
            this.txtNote.Multiline = true;
            this.txtNote.Size = new Size(320, 60);
            this.txtNote.TabIndex = 9;
            this.btnOK.Location = new Point(238, 288);
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "保存(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(324, 288);
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            base.CancelButton = this.btnCancel;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(430, 326);
            base.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6, this.label7, this.label8, this.label9,
                this.txtName, this.chkDisable, this.dtpStartDate, this.dtpEndDate, this.cmbProduct, this.txtQuantity, this.txtTotalMoney, this.cmbGift, this.txtGiftQuantity, this.txtNote, this.btnOK, this.btnCancel });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmEditYouhui";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "套餐信息";
            this.Text = "套餐信息";
            base.Load += new EventHandler(this.FrmEditYouhui_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Matches by Value, the product ID, not by the shown name, so products with equal names
        /// still resolve. The loop does not stop at a match, so the last match wins. With no match
        /// the selection is unchanged: the product stays unselected and the gift stays on "(无)".
        /// </summary>
        private static void SelectValue(ComboBox combo, string value)
        {
            foreach (CListItem item in combo.Items)
            {
                if (item.Value == value)
                {
                    combo.SelectedItem = item;
                }
            }
        }

        private void FrmEditYouhui_Load(object sender, EventArgs e)
        {
            // The products by name, each keeping its ID; the gift may be none.
            this.cmbGift.Items.Add(new CListItem("(无)", ""));
            foreach (ProductInfo product in BLLFactory<Product>.Instance.GetAll())
            {
                this.cmbProduct.Items.Add(new CListItem(product.ProductName, product.ID));
                this.cmbGift.Items.Add(new CListItem(product.ProductName, product.ID));
            }
            // Selected after the items are added, so a bundle without a stored gift shows "(无)".
            this.cmbGift.SelectedIndex = 0;

            YouhuiInfo model = string.IsNullOrEmpty(this.ID) ? null : BLLFactory<Youhui>.Instance.FindByID(this.ID);
            if (model != null)
            {
                this.txtName.Text = model.Name;
                this.chkDisable.Checked = model.Disable;
                // The dates are copied as stored, including the end-of-day time SaveYouhui wrote.
                // Only their Date parts are read back on save.
                this.dtpStartDate.Value = model.StartDate;
                this.dtpEndDate.Value = model.EndDate;
                SelectValue(this.cmbProduct, model.Product_ID);
                this.txtQuantity.Text = model.Quantity.ToString();
                this.txtTotalMoney.Text = model.TotalMoney.ToString("f2");
                SelectValue(this.cmbGift, model.Gift_ID);
                this.txtGiftQuantity.Text = model.GiftQuantity.ToString();
                this.txtNote.Text = model.Note;
            }
            else
            {
                this.ID = string.Empty;
                // A new bundle keeps the picker's default start and ends one month after today.
                this.dtpEndDate.Value = DateTime.Today.AddMonths(1);
            }
        }

        /// <summary>
        /// The name and product are required, the quantity must be an integer above 0, and the
        /// money must be a number above 0. Checks run in form order and stop at the first failure,
        /// focusing that field.
        /// </summary>
        private bool CheckInput()
        {
            int quantity;
            decimal money;
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("套餐名称不能为空");
                this.txtName.Focus();
                return false;
            }
            if (this.cmbProduct.SelectedItem == null)
            {
                MessageUtil.ShowTips("请选择购买产品");
                this.cmbProduct.Focus();
                return false;
            }
            if (!int.TryParse(this.txtQuantity.Text, out quantity) || quantity <= 0)
            {
                MessageUtil.ShowTips("购买数量不正确");
                this.txtQuantity.Focus();
                return false;
            }
            if (!decimal.TryParse(this.txtTotalMoney.Text, out money) || money <= 0)
            {
                MessageUtil.ShowTips("套餐金额不正确");
                this.txtTotalMoney.Focus();
                return false;
            }
            // Compared by date only, so a bundle may start and end on the same day.
            if (this.dtpEndDate.Value.Date < this.dtpStartDate.Value.Date)
            {
                MessageUtil.ShowTips("结束日期不能早于开始日期");
                this.dtpEndDate.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts or updates the bundle. It runs from the start day's beginning to the end day's
        /// last second (FrmSelectYouhui offers bundles whose end is not yet past).
        /// </summary>
        internal void SaveYouhui()
        {
            YouhuiInfo model = string.IsNullOrEmpty(this.ID) ? null : BLLFactory<Youhui>.Instance.FindByID(this.ID);
            bool isNew = model == null;
            if (isNew)
            {
                model = new YouhuiInfo();
                model.ID = Guid.NewGuid().ToString();
            }
            // CheckInput has already required a product selection and that both numbers parse,
            // which the cast and the Convert calls below rely on.
            CListItem product = (CListItem)this.cmbProduct.SelectedItem;
            CListItem gift = this.cmbGift.SelectedItem as CListItem;
            // False for the "(无)" entry. Then Gift_ID, GiftName and GiftQuantity are all cleared,
            // whatever quantity was typed.
            bool hasGift = gift != null && gift.Value.Length > 0;
            int giftQuantity;
            // TryParse leaves 0 when the gift quantity text does not parse.
            int.TryParse(this.txtGiftQuantity.Text, out giftQuantity);
            model.Name = this.txtName.Text.Trim();
            model.Disable = this.chkDisable.Checked;
            model.StartDate = this.dtpStartDate.Value.Date;
            // One day is added to midnight of the chosen end day, then one second is taken off,
            // giving 23:59:59 on that day.
            model.EndDate = this.dtpEndDate.Value.Date.AddDays(1).AddSeconds(-1);
            model.Product_ID = product.Value;
            model.ProductName = product.Text;
            model.Quantity = Convert.ToInt32(this.txtQuantity.Text);
            model.TotalMoney = Convert.ToDecimal(this.txtTotalMoney.Text);
            model.Gift_ID = hasGift ? gift.Value : string.Empty;
            model.GiftName = hasGift ? gift.Text : string.Empty;
            model.GiftQuantity = hasGift ? giftQuantity : 0;
            model.Note = this.txtNote.Text;
            model.LastUpdated = DateTime.Now;
            if (isNew)
            {
                BLLFactory<Youhui>.Instance.Insert(model);
            }
            else
            {
                BLLFactory<Youhui>.Instance.Update(model, model.ID);
            }
            this.ID = model.ID;
        }

        /// <summary>
        /// On success, setting DialogResult closes a modal dialog with OK. On an exception, the
        /// error is logged and shown and the form stays open for another try.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.CheckInput())
            {
                return;
            }
            try
            {
                this.SaveYouhui();
                MessageUtil.ShowTips("套餐信息保存成功");
                base.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }
    }
}
