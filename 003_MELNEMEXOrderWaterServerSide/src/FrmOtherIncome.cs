/*
 * Registers, edits and deletes one shop's other-expense or other-income records, one operate type
 * at a time. The editID field holds the form's single state: when empty, Save inserts a new record
 * under the chosen type; when set, Save updates the record loaded from the grid. Every change of
 * type, page, refresh, save or delete ends in BindData, which lists the current shop's records of
 * the chosen type. Toolbar buttons forward to the same handlers the grid pager raises. The Add,
 * Modify and Delete function permissions decide which buttons are enabled and whether the delete
 * handler is attached.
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
    /// 其他款项登记: the current shop's other expenses (其他支出款) or other income (其他收入款),
    /// as chosen in cmbOperateType. A record of the chosen type is registered, changed and
    /// deleted in the edit box below the grid; these are gated by the "OtherIncome/..." function
    /// permissions.
    /// </summary>
    public class FrmOtherIncome : BaseForm
    {
        /// <summary>
        /// The operate type whose records are listed and registered (MainToolWindow sets its
        /// Text, then calls BindData).
        /// </summary>
        public ComboBox cmbOperateType;

        /// <summary>
        /// ID of the record loaded into the edit box; empty while a new one is being entered.
        /// </summary>
        private string editID = string.Empty;

        internal WinGridViewPager winGridViewPager1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbClose;
        private Panel panelTop;
        private Label lblOperateType;
        private GroupBox grpEdit;
        private Label lblProject;
        internal TextBox txtProject;
        private Label lblUnit;
        internal TextBox txtUnit;
        private Label lblQuantity;
        internal NumEdit txtQuantity;
        private Label lblPrice;
        internal NumEdit txtPrice;
        private Label lblAmount;
        internal NumEdit txtAmount;
        private Label lblOperateDate;
        internal DateTimePicker dtpOperateDate;
        private Label lblNote;
        internal TextBox txtNote;
        private Button btnSave;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmOtherIncome()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists a page of the shop's records of the operate type chosen in cmbOperateType.
        /// </summary>
        public void BindData()
        {
            // Aliases are added again on every bind. ID is not displayed, but the edit and delete
            // handlers read Cells["ID"] from the selected rows.
            this.winGridViewPager1.DisplayColumns = "OperateType,Project,Unit,Quantity,Price,Amount,Operator,OperateDate,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("OperateType", "类型");
            this.winGridViewPager1.AddColumnAlias("Project", "项目");
            this.winGridViewPager1.AddColumnAlias("Unit", "单位");
            this.winGridViewPager1.AddColumnAlias("Quantity", "数量");
            this.winGridViewPager1.AddColumnAlias("Price", "单价");
            this.winGridViewPager1.AddColumnAlias("Amount", "金额");
            this.winGridViewPager1.AddColumnAlias("Operator", "操作员");
            this.winGridViewPager1.AddColumnAlias("OperateDate", "日期");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            SearchCondition sc = new SearchCondition();
            sc.AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal, false)
                .AddCondition("OperateType", this.cmbOperateType.Text, SqlOperator.Equal, false);
            // The "Where" keyword is removed from the built condition before it goes to Find,
            // together with the pager's current page info.
            List<OtherIncomeInfo> list = BLLFactory<OtherIncome>.Instance.Find(sc.BuildConditionSql().Replace("Where", ""), this.winGridViewPager1.PagerInfo);
            this.winGridViewPager1.DataSource = new SortableBindingList<OtherIncomeInfo>(list);
            // The title is left alone while a record is loaded, so a page change or refresh does
            // not drop the edit in progress.
            if (string.IsNullOrEmpty(this.editID))
            {
                this.grpEdit.Text = "登记" + this.cmbOperateType.Text;
            }
        }

        private void ClearEdit()
        {
            // Clearing editID makes the next Save an insert, so the save button follows the Add
            // permission.
            this.editID = string.Empty;
            this.grpEdit.Text = "登记" + this.cmbOperateType.Text;
            this.txtProject.Text = "";
            this.txtUnit.Text = "";
            this.txtQuantity.Text = "";
            this.txtPrice.Text = "";
            this.txtAmount.Text = "";
            this.dtpOperateDate.Value = DateTime.Now;
            this.txtNote.Text = "";
            this.btnSave.Enabled = Portal.gc.HasFunction("OtherIncome/Add");
        }

        private void LoadEdit(string id)
        {
            OtherIncomeInfo info = BLLFactory<OtherIncome>.Instance.FindByID(id);
            // If the record is gone, the edit box keeps whatever it held before.
            if (info == null)
            {
                return;
            }
            this.editID = info.ID;
            this.grpEdit.Text = "修改" + info.OperateType;
            this.txtProject.Text = info.Project;
            this.txtUnit.Text = info.Unit;
            // Assigning quantity and then price fires QuantityOrPrice_TextChanged, which
            // recomputes the amount from them. The stored amount is assigned last, so the loaded
            // value is the one that stays.
            this.txtQuantity.Text = info.Quantity.ToString();
            // Two decimals are shown, so a price of 3.5 appears as 3.50.
            this.txtPrice.Text = info.Price.ToString("f2");
            this.txtAmount.Text = info.Amount.ToString("f2");
            this.dtpOperateDate.Value = info.OperateDate;
            this.txtNote.Text = info.Note;
            this.btnSave.Enabled = Portal.gc.HasFunction("OtherIncome/Modify");
        }

        /// <summary>
        /// The amount follows the quantity times the price while both are numbers.
        /// </summary>
        private void QuantityOrPrice_TextChanged(object sender, EventArgs e)
        {
            int quantity;
            decimal price;
            // When either box does not parse, for example while one is empty, the amount is left
            // as it is, so it can be typed directly. Example: 3 and 2.50 give 7.50. Save uses the
            // amount box, not this product.
            if (int.TryParse(this.txtQuantity.Text.Trim(), out quantity) && decimal.TryParse(this.txtPrice.Text.Trim(), out price))
            {
                this.txtAmount.Text = (quantity * price).ToString("f2");
            }
        }

        /// <summary>
        /// Registers the record of the edit box under the chosen operate type, or saves the
        /// changes to the one loaded into it (which keeps its type). It needs a project and an
        /// amount above 0; an empty quantity or price counts as 0. Returns false, after a
        /// warning, when it is not saved.
        /// </summary>
        internal bool SaveRecord()
        {
            int quantity = 0;
            decimal price = 0, amount;
            // Only a new record needs a type; an edited record keeps its stored one.
            if (string.IsNullOrEmpty(this.editID) && this.cmbOperateType.Text.Length == 0)
            {
                MessageUtil.ShowWarning("请选择类型");
                this.cmbOperateType.Focus();
                return false;
            }
            if (this.txtProject.Text.Trim().Length == 0)
            {
                MessageUtil.ShowWarning("请输入项目");
                this.txtProject.Focus();
                return false;
            }
            // An empty quantity or price stays 0, but text that does not parse blocks the save.
            // Example: quantity empty and price 2 save as 0 and 2.
            if ((this.txtQuantity.Text.Trim().Length > 0 && !int.TryParse(this.txtQuantity.Text.Trim(), out quantity))
                || (this.txtPrice.Text.Trim().Length > 0 && !decimal.TryParse(this.txtPrice.Text.Trim(), out price)))
            {
                MessageUtil.ShowWarning("数量和单价请输入数字");
                return false;
            }
            // The amount must parse and be above 0, so "0.00" is refused.
            if (!decimal.TryParse(this.txtAmount.Text.Trim(), out amount) || amount <= 0)
            {
                MessageUtil.ShowWarning("请输入金额");
                this.txtAmount.Focus();
                return false;
            }
            // An edit starts from the stored record, so fields the edit box lacks, such as ID and
            // OperateType, keep their stored values. Null means the record was deleted after it
            // was loaded, so the editor and list are reset.
            OtherIncomeInfo info = string.IsNullOrEmpty(this.editID) ? new OtherIncomeInfo() : BLLFactory<OtherIncome>.Instance.FindByID(this.editID);
            if (info == null)
            {
                MessageUtil.ShowWarning("该记录已被删除");
                this.ClearEdit();
                this.BindData();
                return false;
            }
            info.Project = this.txtProject.Text.Trim();
            info.Unit = this.txtUnit.Text.Trim();
            info.Quantity = quantity;
            info.Price = price;
            info.Amount = amount;
            info.OperateDate = this.dtpOperateDate.Value;
            info.Note = this.txtNote.Text.Trim();
            // The operator and shop are overwritten with the current login and shop on every save,
            // including edits.
            info.Operator = Portal.gc.LoginInfo.RealName;
            info.Shop_ID = Portal.gc.CurrentShop.ID;
            info.LastUpdated = DateTime.Now;

            bool saved;
            if (string.IsNullOrEmpty(this.editID))
            {
                info.ID = Guid.NewGuid().ToString();
                info.OperateType = this.cmbOperateType.Text;
                saved = BLLFactory<OtherIncome>.Instance.Insert(info);
            }
            else
            {
                saved = BLLFactory<OtherIncome>.Instance.Update(info, info.ID);
            }
            // After a failed save the edit box keeps its contents, so the user can try again.
            if (!saved)
            {
                MessageUtil.ShowError("保存失败");
                return false;
            }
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

        private void FrmOtherIncome_Load(object sender, EventArgs e)
        {
            // The first type is chosen only if the caller has not set one. The change handler is
            // attached after the explicit ClearEdit and BindData, so this first selection does not
            // run them twice.
            if (this.cmbOperateType.SelectedIndex < 0)
            {
                this.cmbOperateType.SelectedIndex = 0;
            }
            this.ClearEdit();
            this.BindData();
            this.cmbOperateType.SelectedIndexChanged += new EventHandler(this.cmbOperateType_SelectedIndexChanged);
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            this.winGridViewPager1.OnEditSelected += new EventHandler(this.winGridViewPager1_OnEditSelected);
            this.winGridViewPager1.OnAddNew += new EventHandler(this.winGridViewPager1_OnAddNew);
            // Without the Delete function, the pager's delete request is not handled at all.
            if (Portal.gc.HasFunction("OtherIncome/Delete"))
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.winGridViewPager1_OnDeleteSelected);
            }
            this.tsbNew.Enabled = Portal.gc.HasFunction("OtherIncome/Add");
            this.tsbEdit.Enabled = Portal.gc.HasFunction("OtherIncome/Modify");
            this.tsbDelete.Enabled = Portal.gc.HasFunction("OtherIncome/Delete");
        }

        /// <summary>
        /// Quantity and price are wired to QuantityOrPrice_TextChanged here, so every assignment to
        /// their Text, including those in ClearEdit and LoadEdit, recomputes the amount.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cmbOperateType = new ComboBox();
            this.winGridViewPager1 = new WinGridViewPager();
            this.toolStrip1 = new ToolStrip();
            this.tsbNew = new ToolStripButton();
            this.tsbEdit = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbClose = new ToolStripButton();
            this.panelTop = new Panel();
            this.lblOperateType = new Label();
            this.grpEdit = new GroupBox();
            this.lblProject = new Label();
            this.txtProject = new TextBox();
            this.lblUnit = new Label();
            this.txtUnit = new TextBox();
            this.lblQuantity = new Label();
            this.txtQuantity = new NumEdit();
            this.lblPrice = new Label();
            this.txtPrice = new NumEdit();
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
            this.panelTop.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 2;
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
            this.panelTop.Controls.Add(this.lblOperateType);
            this.panelTop.Controls.Add(this.cmbOperateType);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(557, 30);
            this.panelTop.TabIndex = 1;
            this.lblOperateType.AutoSize = true;
            this.lblOperateType.Location = new Point(8, 9);
            this.lblOperateType.Name = "lblOperateType";
            this.lblOperateType.Text = "类型：";
            this.cmbOperateType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOperateType.Items.AddRange(new object[] { "其他支出款", "其他收入款" });
            this.cmbOperateType.Location = new Point(72, 5);
            this.cmbOperateType.Name = "cmbOperateType";
            this.cmbOperateType.Size = new Size(150, 20);
            this.cmbOperateType.TabIndex = 0;
            this.grpEdit.Controls.AddRange(new Control[] {
                this.lblProject, this.txtProject, this.lblUnit, this.txtUnit, this.lblQuantity, this.txtQuantity,
                this.lblPrice, this.txtPrice, this.lblAmount, this.txtAmount, this.lblOperateDate, this.dtpOperateDate,
                this.lblNote, this.txtNote, this.btnSave });
            this.grpEdit.Dock = DockStyle.Bottom;
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new Size(557, 112);
            this.grpEdit.TabIndex = 3;
            this.grpEdit.TabStop = false;
            AddField(this.lblProject, "项目", this.txtProject, 0, 18, 0);
            AddField(this.lblUnit, "单位", this.txtUnit, 1, 18, 1);
            AddField(this.lblOperateDate, "日期", this.dtpOperateDate, 2, 18, 2);
            this.dtpOperateDate.Format = DateTimePickerFormat.Short;
            AddField(this.lblQuantity, "数量", this.txtQuantity, 0, 45, 3);
            this.txtQuantity.InputType = NumEdit.NumEditType.Integer;
            this.txtQuantity.TextChanged += new EventHandler(this.QuantityOrPrice_TextChanged);
            AddField(this.lblPrice, "单价", this.txtPrice, 1, 45, 4);
            this.txtPrice.InputType = NumEdit.NumEditType.Currency;
            this.txtPrice.TextChanged += new EventHandler(this.QuantityOrPrice_TextChanged);
            AddField(this.lblAmount, "金额", this.txtAmount, 2, 45, 5);
            this.txtAmount.InputType = NumEdit.NumEditType.Currency;
            AddField(this.lblNote, "备注", this.txtNote, 0, 72, 6);
            this.txtNote.Width = 330;
            this.btnSave.Location = new Point(480, 72);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 4;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(672, 493);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.grpEdit);
            base.Controls.Add(this.panelTop);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmOtherIncome";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "其他款项登记";
            this.Text = "其他款项登记";
            base.Load += new EventHandler(this.FrmOtherIncome_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// A refresh rebinds the list only; the edit box and editID are kept.
        /// </summary>
        public override void RefreshForm()
        {
            this.BindData();
        }

        private void cmbOperateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ClearEdit();
            this.BindData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveRecord();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // The toolbar buttons pass null sender and args, which the pager handlers do not use.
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
            this.txtProject.Focus();
        }

        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
                return;
            }
            // Every selected row is deleted. When the record open in the edit box is among them,
            // the box is cleared, so the next Save inserts a new record instead of reaching the
            // deleted-record warning.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                string id = dr.Cells["ID"].Value.ToString();
                BLLFactory<OtherIncome>.Instance.Delete(id);
                if (id == this.editID)
                {
                    this.ClearEdit();
                }
            }
            this.BindData();
        }

        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // Only the first selected row is loaded; break stops after it, and no selection does
            // nothing.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                this.LoadEdit(dr.Cells["ID"].Value.ToString());
                this.txtProject.Focus();
                break;
            }
        }

        /// <summary>
        /// The pager has already moved its PagerInfo, so BindData fetches the new page.
        /// </summary>
        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            this.BindData();
        }
    }
}
