/*
 * Shows, page by page, the login records stored for the shop in Portal.gc.CurrentShop, so a shop
 * must already be chosen at login before this form loads. Load fills the first page, then hooks
 * the pager's progress bar and its page-change and refresh events. Each of those, and RefreshForm,
 * reruns BindData, which passes the pager's current PagerInfo to Find to fetch the matching page.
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
    /// 操作员登录记录: the operators' logins to the current shop, as FrmLogin records them.
    /// </summary>
    public class FrmLogHistroy : BaseForm
    {
        internal WinGridViewPager winGridViewPager1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbClose;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmLogHistroy()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists a page of the shop's login records.
        /// </summary>
        internal void BindData()
        {
            // Only these four columns are shown. The aliases below also name ID, User_ID and
            // Shop_ID, which stay hidden. Columns and aliases are set again on every call, page
            // changes included.
            this.winGridViewPager1.DisplayColumns = "LoginName,RealName,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("User_ID", "操作员ID");
            this.winGridViewPager1.AddColumnAlias("LoginName", "登录名");
            this.winGridViewPager1.AddColumnAlias("RealName", "姓名");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "登录时间");
            // Builds the condition Shop_ID equal to the current shop and strips the Where keyword
            // from its text, so Find gets a bare condition and PagerInfo picks the page.
            string shop = new SearchCondition().AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal, false).BuildConditionSql().Replace("Where", "");
            List<LoginLogInfo> list = BLLFactory<LoginLog>.Instance.Find(shop, this.winGridViewPager1.PagerInfo);
            this.winGridViewPager1.DataSource = new SortableBindingList<LoginLogInfo>(list);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmLogHistroy_Load(object sender, EventArgs e)
        {
            // The first page is bound before any event is hooked, so nothing raised while
            // DataSource is set reaches the handlers yet.
            this.BindData();
            // The pager shows its progress in the status strip's bar, which starts hidden.
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.winGridViewPager1 = new WinGridViewPager();
            this.toolStrip1 = new ToolStrip();
            this.tsbClose = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 1;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbClose });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.tsbClose.Image = Properties.Resources.CLOSE;
            this.tsbClose.ImageTransparentColor = Color.Silver;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "关闭窗口";
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(557, 493);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmLogHistroy";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "操作员登录记录";
            this.Text = "操作员登录记录";
            base.Load += new EventHandler(this.FrmLogHistroy_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public override void RefreshForm()
        {
            this.BindData();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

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
