/*
 * Shows a paged grid of the current shop's incoming call records and lets a permitted user delete
 * selected ones. BindData is the single refresh path. The load handler, page changes, the grid's
 * refresh event, RefreshForm and every deletion all re-run it. Each run re-applies the column
 * setup, filters by Portal.gc.CurrentShop.ID and binds the page that the grid's PagerInfo asks
 * for. Deletion goes through one handler whether it starts from the grid or from the toolbar
 * button.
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
    /// 来电记录: the current shop's incoming calls, as Portal.gc.DealWithComingCall records them
    /// (refreshed through MainForm.RefreshRelateWin when a call comes in). Deleting is gated by
    /// the "ComingCall/Delete" function permission.
    /// </summary>
    public class FrmComingCall : BaseForm
    {
        /// <summary>
        /// Internal rather than private, so code outside the form can reach the grid and its
        /// PagerInfo.
        /// </summary>
        internal WinGridViewPager winGridViewPager1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbClose;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmComingCall()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists a page of the shop's calls.
        /// </summary>
        internal void BindData()
        {
            this.winGridViewPager1.DisplayColumns = "CallNumber,CustomerName,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Customer_ID", "客户ID");
            this.winGridViewPager1.AddColumnAlias("CallNumber", "来电号码");
            this.winGridViewPager1.AddColumnAlias("CustomerName", "客户名称");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "来电时间");
            // BuildConditionSql yields a clause with the "Where" keyword, and Replace removes it
            // so Find gets a bare condition.
            string shop = new SearchCondition().AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal, false).BuildConditionSql().Replace("Where", "");
            // PagerInfo tells Find which page to fetch, so a page change only needs this call
            // re-run.
            List<ComingCallInfo> list = BLLFactory<ComingCall>.Instance.Find(shop, this.winGridViewPager1.PagerInfo);
            this.winGridViewPager1.DataSource = new SortableBindingList<ComingCallInfo>(list);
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
        /// BindData runs before the progress bar and the paging and refresh handlers are attached,
        /// so the first load happens with none of them hooked up.
        /// </summary>
        private void FrmComingCall_Load(object sender, EventArgs e)
        {
            this.BindData();
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            // Without the permission the grid's delete event stays unhandled, and the button below
            // is disabled, since its click calls the same handler directly.
            if (Portal.gc.HasFunction("ComingCall/Delete"))
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.winGridViewPager1_OnDeleteSelected);
            }
            this.tsbDelete.Enabled = Portal.gc.HasFunction("ComingCall/Delete");
        }

        /// <summary>
        /// The grid is added first and docked Fill, so the tool strip and status strip, added after
        /// it, take their edges and the grid fills what is left. The progress bar starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.winGridViewPager1 = new WinGridViewPager();
            this.toolStrip1 = new ToolStrip();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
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
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbDelete, this.toolStripSeparator1, this.tsbClose });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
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
            base.Name = "FrmComingCall";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "来电记录";
            this.Text = "来电记录";
            base.Load += new EventHandler(this.FrmComingCall_Load);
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

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Passes null sender and args. The handler reads neither.
            this.winGridViewPager1_OnDeleteSelected(null, null);
        }

        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
                return;
            }
            // Each selected row is deleted one by one by its "ID" cell. With no rows selected
            // nothing is deleted, but the grid is still rebound.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                BLLFactory<ComingCall>.Instance.Delete(dr.Cells["ID"].Value.ToString());
            }
            this.BindData();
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
