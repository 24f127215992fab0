/*
 * Shows the current shop's customers in a paged grid filtered by three search boxes, and opens
 * FrmEditCustomer to add or change one. GetCondition turns the boxes into a condition string.
 * BindData passes it with the grid's PagerInfo to fetch one page, and the export handler reuses it
 * to fetch every match. Every change ends in BindData: a search, a page move, a refresh, a dialog
 * closed with OK, or a deletion. Deleting a customer also deletes the CustomerTrade rows whose
 * Customer_ID matches it.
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
    /// 客户管理: the current shop's customers, paged, searched by number, name and phone. Add,
    /// change and delete are gated by the "Customer/..." function permissions.
    /// </summary>
    public class FrmCustomer : BaseForm
    {
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// The search boxes and the grid are internal, so code outside the form can fill the boxes
        /// and call BindData.
        /// </summary>
        internal TextBox txtNumber;
        internal TextBox txtName;
        internal TextBox txtTelephone;
        private Button btnSearch;
        internal WinGridViewPager winGridViewPager1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbClose;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmCustomer()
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
            this.label3 = new Label();
            this.txtNumber = new TextBox();
            this.txtName = new TextBox();
            this.txtTelephone = new TextBox();
            this.btnSearch = new Button();
            this.winGridViewPager1 = new WinGridViewPager();
            this.toolStrip1 = new ToolStrip();
            this.tsbNew = new ToolStripButton();
            this.tsbEdit = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbClose = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Text = "客户编号";
            this.txtNumber.Location = new Point(70, 10);
            this.txtNumber.Size = new Size(110, 21);
            this.txtNumber.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(196, 14);
            this.label2.Text = "客户名称";
            this.txtName.Location = new Point(254, 10);
            this.txtName.Size = new Size(110, 21);
            this.txtName.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(380, 14);
            this.label3.Text = "联系电话";
            this.txtTelephone.Location = new Point(438, 10);
            this.txtTelephone.Size = new Size(110, 21);
            this.txtTelephone.TabIndex = 2;
            this.btnSearch.Location = new Point(564, 9);
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.txtNumber.KeyUp += new KeyEventHandler(this.SearchControl_KeyUp);
            this.txtName.KeyUp += new KeyEventHandler(this.SearchControl_KeyUp);
            this.txtTelephone.KeyUp += new KeyEventHandler(this.SearchControl_KeyUp);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.txtNumber, this.label2, this.txtName, this.label3, this.txtTelephone, this.btnSearch });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Size = new Size(557, 40);
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 4;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbNew, this.tsbEdit, this.tsbDelete, this.toolStripSeparator1, this.tsbClose });
            this.toolStrip1.Name = "toolStrip1";
            this.tsbNew.Image = Properties.Resources.NEW;
            this.tsbNew.ImageTransparentColor = Color.Silver;
            this.tsbNew.Text = "新建";
            this.tsbNew.Click += new EventHandler(this.tsbNew_Click);
            this.tsbEdit.Image = Properties.Resources.edit;
            this.tsbEdit.ImageTransparentColor = Color.Silver;
            this.tsbEdit.Text = "修改";
            this.tsbEdit.Click += new EventHandler(this.tsbEdit_Click);
            this.tsbDelete.Image = Properties.Resources.DELETE;
            this.tsbDelete.ImageTransparentColor = Color.Silver;
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new EventHandler(this.tsbDelete_Click);
            this.tsbClose.Image = Properties.Resources.CLOSE;
            this.tsbClose.ImageTransparentColor = Color.Silver;
            this.tsbClose.Text = "关闭窗口";
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.statusStrip1.Name = "statusStrip1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(672, 493);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmCustomer";
            base.TabText = "客户管理";
            this.Text = "客户管理";
            base.Load += new EventHandler(this.FrmCustomer_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Only the grid's delete event depends on a permission. The add and edit events are
        /// attached in every case, and the Add and Modify permissions only enable or disable the
        /// toolbar buttons.
        /// </summary>
        private void FrmCustomer_Load(object sender, EventArgs e)
        {
            this.BindData();
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnStartExport += new EventHandler(this.winGridViewPager1_OnStartExport);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            this.winGridViewPager1.OnEditSelected += new EventHandler(this.winGridViewPager1_OnEditSelected);
            this.winGridViewPager1.OnAddNew += new EventHandler(this.winGridViewPager1_OnAddNew);
            if (Portal.gc.HasFunction("Customer/Delete"))
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.winGridViewPager1_OnDeleteSelected);
            }
            this.tsbNew.Enabled = Portal.gc.HasFunction("Customer/Add");
            this.tsbEdit.Enabled = Portal.gc.HasFunction("Customer/Modify");
            this.tsbDelete.Enabled = Portal.gc.HasFunction("Customer/Delete");
        }

        /// <summary>
        /// The search boxes' condition, always limited to the current shop.
        /// </summary>
        private string GetCondition()
        {
            SearchCondition sc = new SearchCondition();
            // Each box is trimmed and matched with Like. The shop filter is added after them, so
            // every result stays within Portal.gc.CurrentShop.
            sc.AddCondition("Number", this.txtNumber.Text.Trim(), SqlOperator.Like)
                .AddCondition("Name", this.txtName.Text.Trim(), SqlOperator.Like)
                .AddCondition("Telephone1", this.txtTelephone.Text.Trim(), SqlOperator.Like)
                .AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal);
            // The "Where" keyword is removed here. Callers that build full SQL, like the export
            // handler, have to add it back.
            return sc.BuildConditionSql().Replace("Where", "");
        }

        internal void BindData()
        {
            // The column setup is applied again on every call, before the data is fetched.
            this.winGridViewPager1.DisplayColumns = "Number,Name,Type,Area,Address,Company,Telephone1,Telephone2,Note,CreateDate,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("Number", "客户编号");
            this.winGridViewPager1.AddColumnAlias("Name", "客户名称");
            this.winGridViewPager1.AddColumnAlias("Type", "客户类型");
            this.winGridViewPager1.AddColumnAlias("Area", "客户地区");
            this.winGridViewPager1.AddColumnAlias("Address", "客户地址");
            this.winGridViewPager1.AddColumnAlias("Company", "客户单位");
            this.winGridViewPager1.AddColumnAlias("Telephone1", "电话1");
            this.winGridViewPager1.AddColumnAlias("Telephone2", "电话2");
            this.winGridViewPager1.AddColumnAlias("Telephone3", "电话3");
            this.winGridViewPager1.AddColumnAlias("Telephone4", "电话4");
            this.winGridViewPager1.AddColumnAlias("Telephone5", "电话5");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("CreateDate", "开户日期");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            // The condition is rebuilt from the boxes each time, so paging after editing a box
            // without searching uses the new text.
            List<CustomerInfo> list = BLLFactory<Customer>.Instance.Find(this.GetCondition(), this.winGridViewPager1.PagerInfo);
            this.winGridViewPager1.DataSource = new SortableBindingList<CustomerInfo>(list);
        }

        public override void RefreshForm()
        {
            this.BindData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Going back to page 1 before binding keeps a narrower search from asking for a page
            // index past its last page.
            this.winGridViewPager1.PagerInfo.CurrenetPageIndex = 1;
            this.BindData();
        }

        private void SearchControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in any search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                this.btnSearch_Click(null, null);
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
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
            FrmEditCustomer winForm = new FrmEditCustomer();
            if (DialogResult.OK == winForm.ShowDialog())
            {
                this.BindData();
            }
        }

        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            // Any answer other than No goes ahead with the deletion.
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
                return;
            }
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                // Each selected row is removed through DeleteCustomer, so its trade rows go with
                // it, and the grid is rebound once after the loop.
                this.DeleteCustomer(dr.Cells["ID"].Value.ToString());
            }
            this.BindData();
        }

        /// <summary>
        /// Deletes the customer and its trade balances row.
        /// </summary>
        internal void DeleteCustomer(string id)
        {
            BLLFactory<Customer>.Instance.Delete(id);
            // Single quotes in the id are doubled inside the SQL literal. For example, an id of
            // a'b gives Customer_ID='a''b'.
            BLLFactory<CustomerTrade>.Instance.DeleteByCondition(string.Format("Customer_ID='{0}'", id.Replace("'", "''")));
        }

        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // The break ends the loop after one row, so only the first row the SelectedRows
            // collection yields is edited. With no selection, no dialog opens.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                FrmEditCustomer winForm = new FrmEditCustomer();
                // The ID is set before ShowDialog so the dialog opens on that customer. The grid
                // is rebound only when the dialog returns OK.
                winForm.ID = dr.Cells["ID"].Value.ToString();
                if (DialogResult.OK == winForm.ShowDialog())
                {
                    this.BindData();
                }
                break;
            }
        }

        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            this.BindData();
        }

        /// <summary>
        /// Exports every customer the search finds, not only the visible page.
        /// </summary>
        private void winGridViewPager1_OnStartExport(object sender, EventArgs e)
        {
            // "Where" is added back because GetCondition strips it. Rows come from All_Customer
            // ordered by Number, with no paging.
            this.winGridViewPager1.AllToExport = BLLFactory<Customer>.Instance.SqlTable("Select * From All_Customer Where " + this.GetCondition() + " Order by Number");
        }
    }
}
