/*
 * Lists the current shop's payment records in a paged grid and edits one record at a time in the
 * box below it. The grid's own events and the toolbar buttons lead to the same handlers: 新建 calls
 * ClearEdit, 修改 loads the first selected row through LoadEdit, and 删除 removes every selected row.
 * editID decides what SaveIncome does: when it is empty a new record is inserted, otherwise the
 * stored record is reloaded and updated. The customer list cached by InitCustomer resolves typed
 * numbers, both for the name label and for saving, so it must be loaded before either is used.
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
    using MELNEMEX.Pager.Entity;
    using MELNEMEX.Pager.WinControl;

    /// <summary>
    /// 回款登记: the payments received from the current shop's customers. A payment is
    /// registered, changed and deleted in the edit box below the grid; these are gated by the
    /// "BizIncome/..." function permissions.
    /// </summary>
    public class FrmBizIncome : BaseForm
    {
        /// <summary>
        /// ID of the payment loaded into the edit box; empty while a new one is being entered.
        /// </summary>
        private string editID = string.Empty;

        /// <summary>
        /// The shop's customers, for picking one by number.
        /// </summary>
        private List<CustomerInfo> customers = new List<CustomerInfo>();

        /// <summary>
        /// Shows one page of payments at a time; its PagerInfo is passed to Find in BindData.
        /// </summary>
        internal WinGridViewPager winGridViewPager1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbClose;
        private GroupBox grpEdit;
        private Label lblCustomerNumber;
        internal ComboBox cmbCustomerNumber;
        internal Label lblCustomerName;
        private Label lblDeliverMan;
        internal ComboBox cmbDeliverMan;
        private Label lblAmount;
        /// <summary>
        /// The amount is read back from its text in SaveIncome, not from a numeric property.
        /// </summary>
        internal NumEdit txtAmount;
        private Label lblOperateDate;
        internal DateTimePicker dtpOperateDate;
        private Label lblNote;
        internal TextBox txtNote;
        private Button btnSave;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// Owns the form's disposable components and is released in Dispose.
        /// </summary>
        private IContainer components = null;

        public FrmBizIncome()
        {
            this.InitializeComponent();
        }

        private static string ShopCondition()
        {
            // Builds the condition "Shop_ID equals the current shop" and removes the "Where"
            // keyword, so that only the bare condition text is passed to Find.
            return new SearchCondition().AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal, false).BuildConditionSql().Replace("Where", "");
        }

        private void InitCustomer()
        {
            // The cached list is what FindCustomer searches, so a customer added elsewhere can be
            // picked here only after RefreshForm reloads it.
            this.customers = BLLFactory<Customer>.Instance.Find(ShopCondition());
            this.cmbCustomerNumber.Items.Clear();
            foreach (CustomerInfo item in this.customers)
            {
                this.cmbCustomerNumber.Items.Add(item.Number);
            }
            // Delivery men are filled in by name only; the combo box text is stored as typed and
            // is not checked against this list.
            this.cmbDeliverMan.Items.Clear();
            foreach (DeliverManInfo item in BLLFactory<DeliverMan>.Instance.Find(ShopCondition()))
            {
                this.cmbDeliverMan.Items.Add(item.Name);
            }
        }

        private CustomerInfo FindCustomer(string number)
        {
            // Gives the first customer whose number matches exactly, or null when none does.
            return this.customers.Find(delegate(CustomerInfo c) { return c.Number == number; });
        }

        private void cmbCustomerNumber_TextChanged(object sender, EventArgs e)
        {
            CustomerInfo customer = this.FindCustomer(this.cmbCustomerNumber.Text.Trim());
            // Shows the name and address joined by two spaces, or blank while the typed number
            // matches no customer.
            this.lblCustomerName.Text = customer == null ? "" : customer.Name + "  " + customer.Address;
        }

        /// <summary>
        /// Lists a page of the shop's payments.
        /// </summary>
        internal void BindData()
        {
            // ID, Customer_ID and Shop_ID get aliases below but are left out of this column list.
            this.winGridViewPager1.DisplayColumns = "CustomerNumber,CustomerName,CustomerAddress,DeliverMan,Amount,Operator,OperateDate,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("Customer_ID", "客户ID");
            this.winGridViewPager1.AddColumnAlias("CustomerNumber", "客户编号");
            this.winGridViewPager1.AddColumnAlias("CustomerName", "客户名称");
            this.winGridViewPager1.AddColumnAlias("CustomerAddress", "客户地址");
            this.winGridViewPager1.AddColumnAlias("DeliverMan", "送货人");
            this.winGridViewPager1.AddColumnAlias("Amount", "回款金额");
            this.winGridViewPager1.AddColumnAlias("Operator", "操作员");
            this.winGridViewPager1.AddColumnAlias("OperateDate", "回款日期");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            // Only the current shop's records are fetched, one page at a time, through the pager's
            // PagerInfo.
            List<BizIncomeInfo> list = BLLFactory<BizIncome>.Instance.Find(ShopCondition(), this.winGridViewPager1.PagerInfo);
            this.winGridViewPager1.DataSource = new SortableBindingList<BizIncomeInfo>(list);
        }

        /// <summary>
        /// Puts the edit box into new-payment mode; SaveIncome inserts whenever editID is empty.
        /// </summary>
        private void ClearEdit()
        {
            this.editID = string.Empty;
            this.grpEdit.Text = "登记回款";
            this.cmbCustomerNumber.Text = "";
            this.cmbDeliverMan.Text = "";
            this.txtAmount.Text = "";
            this.dtpOperateDate.Value = DateTime.Now;
            this.txtNote.Text = "";
            // Saving a new record needs the BizIncome/Add permission.
            this.btnSave.Enabled = Portal.gc.HasFunction("BizIncome/Add");
        }

        private void LoadEdit(string id)
        {
            // Reloads the record from storage instead of reading the grid row, so the box shows
            // the stored values.
            BizIncomeInfo info = BLLFactory<BizIncome>.Instance.FindByID(id);
            if (info == null)
            {
                // If the record is already gone, the edit box is left as it was.
                return;
            }
            this.editID = info.ID;
            this.grpEdit.Text = "修改回款";
            this.cmbCustomerNumber.Text = info.CustomerNumber;
            this.cmbDeliverMan.Text = info.DeliverMan;
            // "f2" shows two decimals; for example, 12.5 becomes "12.50".
            this.txtAmount.Text = info.Amount.ToString("f2");
            this.dtpOperateDate.Value = info.OperateDate;
            this.txtNote.Text = info.Note;
            // Saving changes needs the BizIncome/Modify permission.
            this.btnSave.Enabled = Portal.gc.HasFunction("BizIncome/Modify");
        }

        /// <summary>
        /// Registers the payment of the edit box, or saves the changes to the one loaded into it.
        /// It needs a customer of the shop, picked by number, and an amount above 0. Returns
        /// false, after a warning, when it is not saved.
        /// </summary>
        internal bool SaveIncome()
        {
            decimal amount;
            // Only a number found in the cached shop customer list is accepted; any other typed
            // number is refused.
            CustomerInfo customer = this.FindCustomer(this.cmbCustomerNumber.Text.Trim());
            if (customer == null)
            {
                MessageUtil.ShowWarning("请选择客户编号");
                this.cmbCustomerNumber.Focus();
                return false;
            }
            // Empty or non-numeric text fails TryParse, and 0 or a negative amount is refused; for
            // example, "0.00" is rejected.
            if (!decimal.TryParse(this.txtAmount.Text.Trim(), out amount) || amount <= 0)
            {
                MessageUtil.ShowWarning("请输入回款金额");
                this.txtAmount.Focus();
                return false;
            }
            // When editing, the stored record is reloaded so that fields not in the edit box keep
            // their stored values; this gives null if the record was deleted in the meantime.
            BizIncomeInfo info = string.IsNullOrEmpty(this.editID) ? new BizIncomeInfo() : BLLFactory<BizIncome>.Instance.FindByID(this.editID);
            if (info == null)
            {
                // Goes back to new-payment mode and reloads the grid, so the deleted record is no
                // longer listed.
                MessageUtil.ShowWarning("该记录已被删除");
                this.ClearEdit();
                this.BindData();
                return false;
            }
            // The customer's number, name and address are stored on the payment as they are at the
            // time of saving.
            info.Customer_ID = customer.ID;
            info.CustomerNumber = customer.Number;
            info.CustomerName = customer.Name;
            info.CustomerAddress = customer.Address;
            info.DeliverMan = this.cmbDeliverMan.Text.Trim();
            info.Amount = amount;
            info.OperateDate = this.dtpOperateDate.Value;
            info.Note = this.txtNote.Text.Trim();
            // The operator and the shop are set to the current login and shop, even when an
            // existing record is edited.
            info.Operator = Portal.gc.LoginInfo.RealName;
            info.Shop_ID = Portal.gc.CurrentShop.ID;
            info.LastUpdated = DateTime.Now;

            bool saved;
            if (string.IsNullOrEmpty(this.editID))
            {
                // Only a new record gets a fresh GUID; an edited record keeps its ID, which is
                // also used as the Update key.
                info.ID = Guid.NewGuid().ToString();
                saved = BLLFactory<BizIncome>.Instance.Insert(info);
            }
            else
            {
                saved = BLLFactory<BizIncome>.Instance.Update(info, info.ID);
            }
            // On failure the edit box keeps its contents, so the user can try again.
            if (!saved)
            {
                MessageUtil.ShowError("保存失败");
                return false;
            }
            // After a save the box returns to new-payment mode and the grid is reloaded.
            this.ClearEdit();
            this.BindData();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmBizIncome_Load(object sender, EventArgs e)
        {
            // The customer list is loaded before anything else, so numbers shown or typed can be
            // resolved.
            this.InitCustomer();
            this.ClearEdit();
            this.BindData();
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            // The grid handlers are attached after the first BindData.
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            this.winGridViewPager1.OnEditSelected += new EventHandler(this.winGridViewPager1_OnEditSelected);
            this.winGridViewPager1.OnAddNew += new EventHandler(this.winGridViewPager1_OnAddNew);
            // The grid's delete entry is hooked up only with the BizIncome/Delete permission, and
            // the toolbar button is disabled without it.
            if (Portal.gc.HasFunction("BizIncome/Delete"))
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.winGridViewPager1_OnDeleteSelected);
            }
            this.tsbNew.Enabled = Portal.gc.HasFunction("BizIncome/Add");
            this.tsbEdit.Enabled = Portal.gc.HasFunction("BizIncome/Modify");
            this.tsbDelete.Enabled = Portal.gc.HasFunction("BizIncome/Delete");
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.winGridViewPager1 = new WinGridViewPager();
            this.toolStrip1 = new ToolStrip();
            this.tsbNew = new ToolStripButton();
            this.tsbEdit = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbClose = new ToolStripButton();
            this.grpEdit = new GroupBox();
            this.lblCustomerNumber = new Label();
            this.cmbCustomerNumber = new ComboBox();
            this.lblCustomerName = new Label();
            this.lblDeliverMan = new Label();
            this.cmbDeliverMan = new ComboBox();
            this.lblAmount = new Label();
            this.txtAmount = new NumEdit();
            this.lblOperateDate = new Label();
            this.dtpOperateDate = new DateTimePicker();
            this.lblNote = new Label();
            this.txtNote = new TextBox();
            this.btnSave = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStrip1.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 1;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbNew, this.tsbEdit, this.tsbDelete, this.toolStripSeparator1, this.tsbClose });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.tsbNew.Image = Properties.Resources.NEW;
            this.tsbNew.ImageTransparentColor = Color.Silver;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Text = "新建";
            this.tsbNew.Click += new EventHandler(this.tsbNew_Click);
            this.tsbEdit.Image = Properties.Resources.edit;
            this.tsbEdit.ImageTransparentColor = Color.Silver;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Text = "修改";
            this.tsbEdit.Click += new EventHandler(this.tsbEdit_Click);
            this.tsbDelete.Image = Properties.Resources.DELETE;
            this.tsbDelete.ImageTransparentColor = Color.Silver;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new EventHandler(this.tsbDelete_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.tsbClose.Image = Properties.Resources.CLOSE;
            this.tsbClose.ImageTransparentColor = Color.Silver;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "关闭窗口";
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            this.grpEdit.Controls.AddRange(new Control[] {
                this.lblCustomerNumber, this.cmbCustomerNumber, this.lblCustomerName, this.lblDeliverMan, this.cmbDeliverMan,
                this.lblAmount, this.txtAmount, this.lblOperateDate, this.dtpOperateDate, this.lblNote, this.txtNote, this.btnSave });
            this.grpEdit.Dock = DockStyle.Bottom;
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new Size(557, 112);
            this.grpEdit.TabIndex = 2;
            this.grpEdit.TabStop = false;
            AddField(this.lblCustomerNumber, "客户编号", this.cmbCustomerNumber, 0, 18, 0);
            this.cmbCustomerNumber.TextChanged += new EventHandler(this.cmbCustomerNumber_TextChanged);
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Location = new Point(193, 22);
            this.lblCustomerName.Name = "lblCustomerName";
            AddField(this.lblDeliverMan, "送货人", this.cmbDeliverMan, 0, 45, 1);
            AddField(this.lblAmount, "回款金额", this.txtAmount, 1, 45, 2);
            this.txtAmount.InputType = NumEdit.NumEditType.Currency;
            AddField(this.lblOperateDate, "回款日期", this.dtpOperateDate, 2, 45, 3);
            this.dtpOperateDate.Format = DateTimePickerFormat.Short;
            AddField(this.lblNote, "备注", this.txtNote, 0, 72, 4);
            this.txtNote.Width = 330;
            this.btnSave.Location = new Point(480, 72);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(672, 493);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.grpEdit);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmBizIncome";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "回款登记";
            this.Text = "回款登记";
            base.Load += new EventHandler(this.FrmBizIncome_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Reloads the customer and delivery-man lists as well as the grid; the grid's refresh
        /// event comes here.
        /// </summary>
        public override void RefreshForm()
        {
            this.InitCustomer();
            this.BindData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveIncome();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // The toolbar buttons reuse the grid handlers, which ignore their sender and
            // arguments, so null is passed.
            this.winGridViewPager1_OnDeleteSelected(null, null);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            this.winGridViewPager1_OnEditSelected(null, null);
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            this.winGridViewPager1_OnAddNew(null, null);
        }

        private void winGridViewPager1_OnAddNew(object sender, EventArgs e)
        {
            this.ClearEdit();
            this.cmbCustomerNumber.Focus();
        }

        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            // Deletion goes ahead on any answer other than No.
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
                return;
            }
            // Each selected row is deleted with its own call, and the result of each call is not
            // checked.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                string id = dr.Cells["ID"].Value.ToString();
                BLLFactory<BizIncome>.Instance.Delete(id);
                // If the record in the edit box was deleted, the box is reset, so a later save
                // inserts a new record.
                if (id == this.editID)
                {
                    this.ClearEdit();
                }
            }
            // The grid is reloaded once, after all the deletions.
            this.BindData();
        }

        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // Only the first selected row is loaded, because the loop breaks after one pass.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                this.LoadEdit(dr.Cells["ID"].Value.ToString());
                this.txtAmount.Focus();
                break;
            }
        }

        /// <summary>
        /// A page change reloads only the grid, not the customer lists.
        /// </summary>
        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            this.RefreshForm();
        }
    }
}
