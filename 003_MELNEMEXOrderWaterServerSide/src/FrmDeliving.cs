/*
 * Lists the current shop's orders under way in a paged grid. BindData builds a condition from the
 * two search boxes and the shop, asks Order.FindDeliving for the pager's current page, and binds
 * the result. Each completed binding then colours the rows by deliver man. The search button,
 * Enter in either box, page changes, refresh and RefreshForm all rebind. Export asks for every
 * match with the same condition.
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
    /// 送货记录: the current shop's orders under way (发货中, from Order.FindDeliving), paged and
    /// searched by order number and deliver man, each row in its deliver man's colour, with export.
    /// </summary>
    public class FrmDeliving : BaseForm
    {
        private Panel panel1;
        private Label label1;
        private Label label2;
        internal TextBox txtOrderNumber;
        internal TextBox txtDeliverMan;
        private Button btnSearch;
        internal WinGridViewPager winGridViewPager1;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmDeliving()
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
            this.txtOrderNumber = new TextBox();
            this.txtDeliverMan = new TextBox();
            this.btnSearch = new Button();
            this.winGridViewPager1 = new WinGridViewPager();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Text = "订单编号";
            this.txtOrderNumber.Location = new Point(70, 10);
            this.txtOrderNumber.Size = new Size(120, 21);
            this.txtOrderNumber.TabIndex = 0;
            this.txtOrderNumber.KeyUp += new KeyEventHandler(this.SearchControl_KeyUp);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(206, 14);
            this.label2.Text = "送货人";
            this.txtDeliverMan.Location = new Point(254, 10);
            this.txtDeliverMan.Size = new Size(110, 21);
            this.txtDeliverMan.TabIndex = 1;
            this.txtDeliverMan.KeyUp += new KeyEventHandler(this.SearchControl_KeyUp);
            this.btnSearch.Location = new Point(380, 9);
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.txtOrderNumber, this.label2, this.txtDeliverMan, this.btnSearch });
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
            base.Name = "FrmDeliving";
            base.TabText = "送货记录";
            this.Text = "送货记录";
            base.Load += new EventHandler(this.FrmDeliving_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void FrmDeliving_Load(object sender, EventArgs e)
        {
            // Hooked before the first BindData, so the first page is coloured too.
            this.winGridViewPager1.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.BindData();
            // The pager gets the status-strip progress bar, which starts hidden.
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnStartExport += new EventHandler(this.winGridViewPager1_OnStartExport);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
        }

        private string GetCondition()
        {
            SearchCondition sc = new SearchCondition();
            // Order number and deliver man match with LIKE, while the shop ID must match exactly,
            // so only this shop's orders qualify.
            sc.AddCondition("OrderNumber", this.txtOrderNumber.Text.Trim(), SqlOperator.Like)
                .AddCondition("DeliverMan", this.txtDeliverMan.Text.Trim(), SqlOperator.Like)
                .AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal);
            // The keyword is stripped so only the condition text is passed on; Replace is
            // case-sensitive and removes every "Where", not only the leading one.
            return sc.BuildConditionSql().Replace("Where", "");
        }

        internal void BindData()
        {
            // Aliases also cover columns not listed in DisplayColumns, such as ID, DeliverDateEnd
            // and Shishou.
            this.winGridViewPager1.DisplayColumns = "OrderNumber,DeliverMan,DeliverDateStart,Yinshou,Operator,OrderDate,OrderStatus,ShipRegion,Note";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("OrderNumber", "订单编号");
            this.winGridViewPager1.AddColumnAlias("DeliverMan", "送货人");
            this.winGridViewPager1.AddColumnAlias("DeliverDateStart", "送货出发时间");
            this.winGridViewPager1.AddColumnAlias("DeliverDateEnd", "回单确认日期");
            this.winGridViewPager1.AddColumnAlias("Yinshou", "应收金额");
            this.winGridViewPager1.AddColumnAlias("Shishou", "实收金额");
            this.winGridViewPager1.AddColumnAlias("Operator", "操作人");
            this.winGridViewPager1.AddColumnAlias("OrderDate", "订单日期");
            this.winGridViewPager1.AddColumnAlias("OrderStatus", "订单状态");
            this.winGridViewPager1.AddColumnAlias("ShipRegion", "送货地区");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            // Passing PagerInfo limits the result to the pager's current page.
            List<DelivingInfo> list = BLLFactory<Order>.Instance.FindDeliving(this.GetCondition(), this.winGridViewPager1.PagerInfo);
            // SortableBindingList lets the grid sort the page by column.
            this.winGridViewPager1.DataSource = new SortableBindingList<DelivingInfo>(list);
        }

        /// <summary>
        /// Gives each row its deliver man's colour (DeliverManInfo.DisplayColor), as FrmOrder does.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Rebuilt on every binding, so colour changes made in FrmDeliver show at the next
            // rebind.
            Dictionary<string, string> colors = new Dictionary<string, string>();
            foreach (DeliverManInfo item in BLLFactory<DeliverMan>.Instance.Find(string.Format("Shop_ID='{0}'", Portal.gc.CurrentShop.ID.Replace("'", "''"))))
            {
                // Names are the key, so two men with the same name share the first one's colour.
                if (!colors.ContainsKey(item.Name))
                {
                    colors.Add(item.Name, item.DisplayColor);
                }
            }
            foreach (DataGridViewRow row in this.winGridViewPager1.dataGridView1.Rows)
            {
                // Convert.ToString gives an empty string for a null cell. Rows whose man is not in
                // this shop's list, such as 客户自提, keep their default colour.
                string name = Convert.ToString(row.Cells["DeliverMan"].Value);
                if (colors.ContainsKey(name))
                {
                    row.DefaultCellStyle.BackColor = Portal.gc.GetColor(colors[name]);
                }
            }
        }

        public override void RefreshForm()
        {
            this.BindData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts again at page 1, so a small result is not looked for on a later
            // page.
            this.winGridViewPager1.PagerInfo.CurrenetPageIndex = 1;
            this.BindData();
        }

        private void SearchControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in either search box acts like the search button.
            if (e.KeyCode == Keys.Return)
            {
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
        /// Exports every order under way that the search finds, not only the visible page.
        /// </summary>
        private void winGridViewPager1_OnStartExport(object sender, EventArgs e)
        {
            // Uses the same condition as BindData, so the export matches what the search boxes
            // filter.
            this.winGridViewPager1.AllToExport = BLLFactory<Order>.Instance.FindDeliving(this.GetCondition());
        }
    }
}
