/*
 * Edits one customer of the current shop together with its trade balances, using a dialog whose
 * controls are laid out in code by AddField. On load, the type and area lists are filled first. If
 * ID names a stored customer, its fields and its trade row are then copied into the boxes;
 * otherwise a new customer is prepared, and the save button is enabled by the matching Add or
 * Modify function. Saving runs CheckInput, then SaveCustomer, which writes the customer before the
 * trade row. ID is shared state: SaveCustomer sets it after a write, so a second save updates
 * instead of inserting.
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
    /// 客户信息: a customer of the current shop and its trade balances. An empty ID makes a new
    /// customer; otherwise the customer with that ID is shown and changed (its number stays, since
    /// orders and the trade row refer to it).
    /// </summary>
    public class FrmEditCustomer : BaseForm
    {
        /// <summary>
        /// Set by the caller before the form loads. The load handler clears it when no customer is
        /// found, so a stale ID falls back to creating one.
        /// </summary>
        public string ID = string.Empty;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        internal TextBox txtNumber;
        internal TextBox txtName;
        internal ComboBox cmbType;
        internal ComboBox cmbArea;
        internal TextBox txtCompany;
        internal TextBox txtAddress;
        internal TextBox txtTelephone1;
        internal TextBox txtTelephone2;
        internal TextBox txtTelephone3;
        internal TextBox txtTelephone4;
        internal TextBox txtTelephone5;
        internal TextBox txtNote;
        private Label lblCreateDate;
        internal NumEdit txtLeftTickets;
        internal NumEdit txtPayMoney;
        internal NumEdit txtDebtMoney;
        internal NumEdit txtDebtTicket;
        internal NumEdit txtDebtGood;
        internal NumEdit txtDepositMoney;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        public FrmEditCustomer()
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

        /// <summary>
        /// Adds a caption at (x, y) and the box right of it to the group.
        /// </summary>
        private static void AddField(GroupBox group, string caption, Control box, int x, int y, int width)
        {
            // The caption sits 4 pixels lower than the 21-pixel-high box so the two line up, and
            // the box starts 66 pixels to the right. TabIndex is the control count before both are
            // added, so the tab order follows the call order: the first field gets 0, the second
            // 2, the third 4. lblCreateDate is passed here as the box too, so it is sized and
            // ordered like an input.
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            label.Text = caption;
            box.Location = new Point(x + 66, y);
            box.Size = new Size(width, 21);
            box.TabIndex = group.Controls.Count;
            group.Controls.Add(label);
            group.Controls.Add(box);
        }

        /// <summary>
        /// The boxes start at "0", so a new customer, or one without a trade row, saves zero
        /// balances unless the user types others. The colour sets the financial boxes apart.
        /// </summary>
        private static NumEdit NewNumEdit(NumEdit.NumEditType type)
        {
            NumEdit box = new NumEdit();
            box.InputType = type;
            box.BackColor = Color.PeachPuff;
            box.Text = "0";
            return box;
        }

        /// <summary>
        /// All layout happens between SuspendLayout and ResumeLayout, so the many AddField calls do
        /// not relayout each group one control at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.txtNumber = new TextBox();
            this.txtName = new TextBox();
            this.cmbType = new ComboBox();
            this.cmbArea = new ComboBox();
            this.txtCompany = new TextBox();
            this.txtAddress = new TextBox();
            this.txtTelephone1 = new TextBox();
            this.txtTelephone2 = new TextBox();
            this.txtTelephone3 = new TextBox();
            this.txtTelephone4 = new TextBox();
            this.txtTelephone5 = new TextBox();
            this.txtNote = new TextBox();
            this.lblCreateDate = new Label();
            this.txtLeftTickets = NewNumEdit(NumEdit.NumEditType.Integer);
            this.txtPayMoney = NewNumEdit(NumEdit.NumEditType.Currency);
            this.txtDebtMoney = NewNumEdit(NumEdit.NumEditType.Currency);
            this.txtDebtTicket = NewNumEdit(NumEdit.NumEditType.Integer);
            this.txtDebtGood = NewNumEdit(NumEdit.NumEditType.Integer);
            this.txtDepositMoney = NewNumEdit(NumEdit.NumEditType.Currency);
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtNote.Multiline = true;
            this.groupBox1.Location = new Point(12, 8);
            this.groupBox1.Size = new Size(500, 262);
            this.groupBox1.Text = "客户信息";
            AddField(this.groupBox1, "客户编号", this.txtNumber, 12, 22, 150);
            AddField(this.groupBox1, "客户名称", this.txtName, 250, 22, 150);
            AddField(this.groupBox1, "客户类型", this.cmbType, 12, 52, 150);
            AddField(this.groupBox1, "客户地区", this.cmbArea, 250, 52, 150);
            AddField(this.groupBox1, "客户单位", this.txtCompany, 12, 82, 388);
            AddField(this.groupBox1, "客户地址", this.txtAddress, 12, 112, 388);
            AddField(this.groupBox1, "电话1", this.txtTelephone1, 12, 142, 150);
            AddField(this.groupBox1, "电话2", this.txtTelephone2, 250, 142, 150);
            AddField(this.groupBox1, "电话3", this.txtTelephone3, 12, 172, 150);
            AddField(this.groupBox1, "电话4", this.txtTelephone4, 250, 172, 150);
            AddField(this.groupBox1, "电话5", this.txtTelephone5, 12, 202, 150);
            AddField(this.groupBox1, "开户日期", this.lblCreateDate, 250, 206, 150);
            AddField(this.groupBox1, "备注", this.txtNote, 12, 232, 388);
            this.groupBox2.Location = new Point(12, 276);
            this.groupBox2.Size = new Size(500, 112);
            this.groupBox2.Text = "客户财务信息";
            AddField(this.groupBox2, "剩余水票", this.txtLeftTickets, 12, 22, 90);
            AddField(this.groupBox2, "剩余预收款", this.txtPayMoney, 172, 22, 90);
            AddField(this.groupBox2, "客户押金", this.txtDepositMoney, 332, 22, 90);
            AddField(this.groupBox2, "客户欠款", this.txtDebtMoney, 12, 52, 90);
            AddField(this.groupBox2, "客户欠票", this.txtDebtTicket, 172, 52, 90);
            AddField(this.groupBox2, "客户欠桶", this.txtDebtGood, 332, 52, 90);
            this.btnOK.Location = new Point(340, 398);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "保存(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(432, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            base.CancelButton = this.btnCancel;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(526, 434);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmEditCustomer";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "客户信息";
            this.Text = "客户信息";
            base.Load += new EventHandler(this.FrmEditCustomer_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        private void FrmEditCustomer_Load(object sender, EventArgs e)
        {
            // The combo lists must be filled before the customer is shown, because FindStringExact
            // below looks up the stored text among these items.
            foreach (CustomerTypeInfo item in BLLFactory<CustomerType>.Instance.GetAll())
            {
                this.cmbType.Items.Add(item.CustomerType);
            }
            foreach (CustomerAreaInfo item in BLLFactory<CustomerArea>.Instance.GetAll())
            {
                this.cmbArea.Items.Add(item.Area);
            }

            // Null both for an empty ID and for an ID that matches no customer; both cases go to
            // the new-customer branch.
            CustomerInfo model = string.IsNullOrEmpty(this.ID) ? null : BLLFactory<Customer>.Instance.FindByID(this.ID);
            if (model != null)
            {
                this.txtNumber.Text = model.Number;
                // The number becomes read-only when editing, which is why CheckInput only tests
                // uniqueness for new customers.
                this.txtNumber.ReadOnly = true;
                this.txtName.Text = model.Name;
                // FindStringExact returns -1 when the stored type is not in the list, which leaves
                // nothing selected. Saving then writes an empty type.
                this.cmbType.SelectedIndex = this.cmbType.FindStringExact(model.Type);
                this.cmbArea.SelectedIndex = this.cmbArea.FindStringExact(model.Area);
                this.txtCompany.Text = model.Company;
                this.txtAddress.Text = model.Address;
                this.txtTelephone1.Text = model.Telephone1;
                this.txtTelephone2.Text = model.Telephone2;
                this.txtTelephone3.Text = model.Telephone3;
                this.txtTelephone4.Text = model.Telephone4;
                this.txtTelephone5.Text = model.Telephone5;
                this.txtNote.Text = model.Note;
                this.lblCreateDate.Text = model.CreateDate.ToString();

                // Without a trade row, the financial boxes keep their initial "0".
                CustomerTradeInfo trade = BLLFactory<CustomerTrade>.Instance.GetCustomerTrade(model.ID);
                if (trade != null)
                {
                    this.txtLeftTickets.Text = trade.LeftTickets.ToString();
                    // Money shows with two decimals, so 12.5 appears as "12.50".
                    this.txtPayMoney.Text = trade.PayMoney.ToString("f2");
                    this.txtDebtMoney.Text = trade.DebtMoney.ToString("f2");
                    this.txtDebtTicket.Text = trade.DebtTicket.ToString();
                    this.txtDebtGood.Text = trade.DebtGood.ToString();
                    this.txtDepositMoney.Text = trade.DepositMoney.ToString("f2");
                }
                this.Text = "修改 " + this.Text;
                // Saving an existing customer needs the Customer/Modify function. Without it the
                // form is view-only, though Cancel still works.
                this.btnOK.Enabled = Portal.gc.HasFunction("Customer/Modify");
            }
            else
            {
                // Cleared so CheckInput and SaveCustomer treat an unknown ID as a new customer.
                this.ID = string.Empty;
                // Display only: SaveCustomer stamps its own time when the customer is inserted.
                this.lblCreateDate.Text = DateTime.Now.ToString();
                this.Text = "新建 " + this.Text;
                this.btnOK.Enabled = Portal.gc.HasFunction("Customer/Add");
            }
        }

        /// <summary>
        /// The number and name are needed, and a new customer's number must be unused.
        /// </summary>
        private bool CheckInput()
        {
            // Trimmed, so a number of only spaces counts as empty.
            if (this.txtNumber.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("客户编号不能为空");
                this.txtNumber.Focus();
                return false;
            }
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("客户名称不能为空");
                this.txtName.Focus();
                return false;
            }
            // Only a new customer is checked against existing numbers. The match uses the trimmed
            // text, the same value SaveCustomer stores.
            if (string.IsNullOrEmpty(this.ID) && BLLFactory<Customer>.Instance.GetByCustomerNumber(this.txtNumber.Text.Trim()) != null)
            {
                MessageUtil.ShowTips("该客户编号已经存在，请使用其他编号");
                this.txtNumber.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Text that does not parse becomes 0, so "" or "abc" saves as zero rather than failing the
        /// save.
        /// </summary>
        private static decimal ToDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// Like ToDecimal: for example, "3.5" does not parse as an int and gives 0.
        /// </summary>
        private static int ToInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// Inserts or updates the customer, then writes its trade balances
        /// (CustomerTrade.UpdateOrInsert, which keeps one row per customer).
        /// </summary>
        internal void SaveCustomer()
        {
            // The customer is fetched again, so properties the form does not edit, such as
            // CreateDate and Shop_ID, keep their stored values on update.
            CustomerInfo model = string.IsNullOrEmpty(this.ID) ? null : BLLFactory<Customer>.Instance.FindByID(this.ID);
            bool isNew = model == null;
            if (isNew)
            {
                model = new CustomerInfo();
                // Only a new customer gets an ID, a creation time and the current shop; an edited
                // one keeps its own.
                model.ID = Guid.NewGuid().ToString();
                model.CreateDate = DateTime.Now;
                model.Shop_ID = Portal.gc.CurrentShop.ID;
            }
            model.Number = this.txtNumber.Text.Trim();
            model.Name = this.txtName.Text.Trim();
            // The combo Text is empty when nothing is selected.
            model.Type = this.cmbType.Text;
            model.Area = this.cmbArea.Text;
            model.Company = this.txtCompany.Text;
            model.Address = this.txtAddress.Text;
            model.Telephone1 = this.txtTelephone1.Text.Trim();
            model.Telephone2 = this.txtTelephone2.Text.Trim();
            model.Telephone3 = this.txtTelephone3.Text.Trim();
            model.Telephone4 = this.txtTelephone4.Text.Trim();
            model.Telephone5 = this.txtTelephone5.Text.Trim();
            model.Note = this.txtNote.Text;
            model.LastUpdated = DateTime.Now;
            if (isNew)
            {
                BLLFactory<Customer>.Instance.Insert(model);
            }
            else
            {
                BLLFactory<Customer>.Instance.Update(model, model.ID);
            }
            // Set before the trade row is written. If that write throws, a retry of the save
            // updates this customer instead of inserting it twice.
            this.ID = model.ID;

            // The trade row is rebuilt entirely from the six boxes on every save, with the
            // customer's current number and name copied in. PayDate is reset to now each time,
            // even when the amounts did not change.
            CustomerTradeInfo trade = new CustomerTradeInfo();
            trade.ID = Guid.NewGuid().ToString();
            trade.Customer_ID = model.ID;
            trade.Customer_Number = model.Number;
            trade.CustomerName = model.Name;
            trade.Shop_ID = model.Shop_ID;
            trade.LeftTickets = ToInt(this.txtLeftTickets.Text);
            trade.PayMoney = ToDecimal(this.txtPayMoney.Text);
            trade.PayDate = DateTime.Now;
            trade.DebtMoney = ToDecimal(this.txtDebtMoney.Text);
            trade.DebtTicket = ToInt(this.txtDebtTicket.Text);
            trade.DebtGood = ToInt(this.txtDebtGood.Text);
            trade.DepositMoney = ToDecimal(this.txtDepositMoney.Text);
            trade.LastUpdated = DateTime.Now;
            BLLFactory<CustomerTrade>.Instance.UpdateOrInsert(trade);
        }

        /// <summary>
        /// CheckInput failures leave the dialog open with focus on the bad field. On success,
        /// setting DialogResult closes a modal dialog with OK. On an exception, the error is logged
        /// and shown and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.CheckInput())
            {
                return;
            }
            try
            {
                this.SaveCustomer();
                MessageUtil.ShowTips("客户信息保存成功");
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
