/*
 * Shows the current shop's ticket-sale records in a paged grid, filtered by the customer number
 * and name typed in the top panel. Form load, the search button, Enter in either box, page
 * changes, grid refresh and RefreshForm all end in BindData. BindData takes its filter from
 * GetCondition and fetches only the grid's current page through the grid's PagerInfo. A search
 * first resets that page to 1, while paging keeps it. Export reuses the same filter in an unpaged
 * query, so it covers every match.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.Pager.Entity;
    using MELNEMEX.Pager.WinControl;

    /// <summary>
    /// 水票管理: the current shop's ticket sales (written by FrmEditOrder's 购买水票), paged and
    /// searched by customer number and name, with export.
    /// </summary>
    public class FrmTicketHistory : BaseForm
    {
        private Panel panel1;
        private Label label1;
        private Label label2;
        internal TextBox txtNumber;
        internal TextBox txtName;
        private Button btnSearch;
        internal WinGridViewPager winGridViewPager1;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmTicketHistory()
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
            this.txtNumber = new TextBox();
            this.txtName = new TextBox();
            this.btnSearch = new Button();
            this.winGridViewPager1 = new WinGridViewPager();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Text = "客户编号";
            this.txtNumber.Location = new Point(70, 10);
            this.txtNumber.Size = new Size(110, 21);
            this.txtNumber.TabIndex = 0;
            this.txtNumber.KeyUp += new KeyEventHandler(this.SearchControl_KeyUp);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(196, 14);
            this.label2.Text = "客户名称";
            this.txtName.Location = new Point(254, 10);
            this.txtName.Size = new Size(110, 21);
            this.txtName.TabIndex = 1;
            this.txtName.KeyUp += new KeyEventHandler(this.SearchControl_KeyUp);
            this.btnSearch.Location = new Point(380, 9);
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.txtNumber, this.label2, this.txtName, this.btnSearch });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Size = new Size(640, 40);
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 3;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(640, 480);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmTicketHistory";
            base.TabText = "水票管理";
            this.Text = "水票管理";
            base.Load += new EventHandler(this.FrmTicketHistory_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmTicketHistory_Load(object sender, EventArgs e)
        {
            // Binding happens before the grid handlers are attached below, so this first bind
            // cannot re-enter BindData through them.
            this.BindData();
            // The grid pager is given the status strip's progress bar, which starts hidden.
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnStartExport += new EventHandler(this.winGridViewPager1_OnStartExport);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
        }

        private string GetCondition()
        {
            // The shop ID condition is added on every call, so results stay limited to
            // Portal.gc.CurrentShop whatever is typed in the two boxes.
            SearchCondition sc = new SearchCondition();
            sc.AddCondition("CustomerNumber", this.txtNumber.Text.Trim(), SqlOperator.Like)
                .AddCondition("CustomerName", this.txtName.Text.Trim(), SqlOperator.Like)
                .AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal);
            // The builder's Where keyword is removed because Find takes a bare condition and the
            // export query writes its own "Where " before it.
            return sc.BuildConditionSql().Replace("Where", "");
        }

        internal void BindData()
        {
            // Columns and aliases are set again on every bind; the alias list also names columns
            // that DisplayColumns leaves out, such as ID and Shop_ID.
            this.winGridViewPager1.DisplayColumns = "CustomerNumber,CustomerName,CustomerType,ProductType,ProductName,ProductPrice,Quantity,SumMoney,OrderDate,Note";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("Customer_ID", "客户ID");
            this.winGridViewPager1.AddColumnAlias("CustomerNumber", "客户编号");
            this.winGridViewPager1.AddColumnAlias("CustomerType", "客户类型");
            this.winGridViewPager1.AddColumnAlias("CustomerName", "客户名称");
            this.winGridViewPager1.AddColumnAlias("ProductType", "产品类型");
            this.winGridViewPager1.AddColumnAlias("ProductName", "产品名称");
            this.winGridViewPager1.AddColumnAlias("ProductPrice", "产品价格");
            this.winGridViewPager1.AddColumnAlias("Quantity", "产品数量");
            this.winGridViewPager1.AddColumnAlias("SumMoney", "总金额");
            this.winGridViewPager1.AddColumnAlias("OrderDate", "购买日期");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            // Passing the grid's PagerInfo makes the query return only the current page.
            List<TicketHistoryInfo> list = BLLFactory<TicketHistory>.Instance.Find(this.GetCondition(), this.winGridViewPager1.PagerInfo);
            this.winGridViewPager1.DataSource = new SortableBindingList<TicketHistoryInfo>(list);
        }

        public override void RefreshForm()
        {
            this.BindData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts on page 1 so the grid isn't left on a page number from the
            // previous filter.
            this.winGridViewPager1.PagerInfo.CurrenetPageIndex = 1;
            this.BindData();
        }

        private void SearchControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in either text box runs the same search; the handler ignores the null
                // arguments.
                this.btnSearch_Click(null, null);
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
        /// Exports every record the search finds, not only the visible page.
        /// </summary>
        private void winGridViewPager1_OnStartExport(object sender, EventArgs e)
        {
            // Unlike BindData, this builds the SQL text directly: the stripped condition goes
            // after "Where " and rows are sorted newest OrderDate first, and the whole table is
            // handed to the grid as AllToExport.
            this.winGridViewPager1.AllToExport = BLLFactory<TicketHistory>.Instance.SqlTable("Select * From All_TicketHistory Where " + this.GetCondition() + " Order by OrderDate DESC");
        }
    }
}
