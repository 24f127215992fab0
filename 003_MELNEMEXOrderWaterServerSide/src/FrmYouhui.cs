/*
 * Lists Youhui records in a paged grid and offers add, edit, delete and export on them. BindData
 * reads one page through the grid's PagerInfo, and it is run again after each page change,
 * refresh, accepted edit dialog and delete, so the grid is reloaded from storage after every
 * change made here. The toolbar buttons call the same handlers as the grid's own events, passing
 * null arguments, which those handlers never read. Export skips paging and fetches all rows as one
 * oversized page.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.Pager.Entity;
    using MELNEMEX.Pager.WinControl;

    public class FrmYouhui : BaseForm
    {
        private WinGridViewPager winGridViewPager1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbClose;
        private ContextMenuStrip contextMenuStrip1;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmYouhui()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reloads the current page. The column list and aliases are set on every call, then
        /// GetAllToDataSet receives the grid's PagerInfo with its page index and size, and the
        /// default view of the first returned table becomes the data source.
        /// </summary>
        private void BindData()
        {
            // DisplayColumns leaves out ID, Product_ID and Gift_ID, yet the edit and delete
            // handlers read each row's ID cell, so the returned table must still carry an ID
            // column.
            this.winGridViewPager1.DisplayColumns = "Name,StartDate,EndDate,Disable,ProductName,Quantity,TotalMoney,GiftName,GiftQuantity,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("Name", "方案名称");
            this.winGridViewPager1.AddColumnAlias("StartDate", "开始日期");
            this.winGridViewPager1.AddColumnAlias("EndDate", "结束日期");
            this.winGridViewPager1.AddColumnAlias("Disable", "套餐禁用");
            this.winGridViewPager1.AddColumnAlias("Product_ID", "产品ID");
            this.winGridViewPager1.AddColumnAlias("ProductName", "产品名称");
            this.winGridViewPager1.AddColumnAlias("Quantity", "订购数量");
            this.winGridViewPager1.AddColumnAlias("TotalMoney", "优惠总价");
            this.winGridViewPager1.AddColumnAlias("Gift_ID", "赠送产品ID");
            this.winGridViewPager1.AddColumnAlias("GiftName", "赠送产品名称");
            this.winGridViewPager1.AddColumnAlias("GiftQuantity", "赠送产品数量");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            DataView dataView = BLLFactory<Youhui>.Instance.GetAllToDataSet(this.winGridViewPager1.PagerInfo).Tables[0].DefaultView;
            this.winGridViewPager1.DataSource = dataView;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmYouhui_Load(object sender, EventArgs e)
        {
            this.BindData();
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnStartExport += new EventHandler(this.winGridViewPager1_OnStartExport);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            // The grid's own edit, add and delete entries are wired only with their permissions.
            // The toolbar buttons are disabled separately below.
            if (Portal.gc.HasFunction("Youhui/Modify"))
            {
                this.winGridViewPager1.OnEditSelected += new EventHandler(this.winGridViewPager1_OnEditSelected);
            }
            if (Portal.gc.HasFunction("Youhui/Add"))
            {
                this.winGridViewPager1.OnAddNew += new EventHandler(this.winGridViewPager1_OnAddNew);
            }
            if (Portal.gc.HasFunction("Youhui/Delete"))
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.winGridViewPager1_OnDeleteSelected);
            }
            this.winGridViewPager1.AppendedMenu = this.contextMenuStrip1;
            // Each button uses the same HasFunction check as the matching grid event above, so a
            // toolbar button is enabled exactly when its grid counterpart is wired.
            this.tsbNew.Enabled = Portal.gc.HasFunction("Youhui/Add");
            this.tsbEdit.Enabled = Portal.gc.HasFunction("Youhui/Modify");
            this.tsbDelete.Enabled = Portal.gc.HasFunction("Youhui/Delete");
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
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.winGridViewPager1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.Location = new Point(0, 25);
            this.winGridViewPager1.MinimumSize = new Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.Size = new Size(559, 443);
            this.winGridViewPager1.TabIndex = 4;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbNew, this.tsbEdit, this.tsbDelete, this.toolStripSeparator1, this.tsbClose });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(557, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.tsbNew.Image = Properties.Resources.NEW;
            this.tsbNew.ImageTransparentColor = Color.Silver;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new Size(49, 22);
            this.tsbNew.Text = "新建";
            this.tsbNew.Click += new EventHandler(this.tsbNew_Click);
            this.tsbEdit.Image = Properties.Resources.edit;
            this.tsbEdit.ImageTransparentColor = Color.Silver;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new Size(49, 22);
            this.tsbEdit.Text = "修改";
            this.tsbEdit.Click += new EventHandler(this.tsbEdit_Click);
            this.tsbDelete.Image = Properties.Resources.DELETE;
            this.tsbDelete.ImageTransparentColor = Color.Silver;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new Size(49, 22);
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new EventHandler(this.tsbDelete_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            this.tsbClose.Image = Properties.Resources.CLOSE;
            this.tsbClose.ImageTransparentColor = Color.Silver;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new Size(73, 22);
            this.tsbClose.Text = "关闭窗口";
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(61, 4);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.statusStrip1.Location = new Point(0, 471);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(557, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(557, 493);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmYouhui";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "优惠套餐管理";
            this.Text = "优惠套餐管理";
            base.Load += new EventHandler(this.FrmYouhui_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Rebinding keeps the current page index from the grid's PagerInfo, so a refresh reloads
        /// the page that is already shown.
        /// </summary>
        public override void RefreshForm()
        {
            this.BindData();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The null sender and arguments do no harm because the called handler works only from the
        /// grid's selection.
        /// </summary>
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
            FrmEditYouhui winForm = new FrmEditYouhui();
            // The grid is reloaded only when the edit form returns OK; a cancelled dialog leaves
            // the grid as it was.
            if (DialogResult.OK == winForm.ShowDialog())
            {
                this.BindData();
            }
        }

        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            // Answering No does nothing; any other answer goes on to delete.
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
            }
            else
            {
                DataGridView dgv = this.winGridViewPager1.dataGridView1;
                if (dgv != null)
                {
                    foreach (DataGridViewRow dr in dgv.SelectedRows)
                    {
                        // Each selected row is deleted by its ID cell in its own call. Rebinding
                        // waits until after the loop, so the selected rows being looped over are
                        // not replaced partway through.
                        BLLFactory<Youhui>.Instance.Delete(dr.Cells["ID"].Value.ToString());
                    }
                    this.BindData();
                }
            }
        }

        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            DataGridView dgv = this.winGridViewPager1.dataGridView1;
            if (dgv != null)
            {
                // Only one row is edited: the loop breaks after the first dialog. With three rows
                // selected, only the first row in SelectedRows opens an edit form.
                foreach (DataGridViewRow dr in dgv.SelectedRows)
                {
                    FrmEditYouhui winForm = new FrmEditYouhui();
                    // Unlike the add path, which leaves ID unset, this hands the record's ID to
                    // the edit form.
                    winForm.ID = dr.Cells["ID"].Value.ToString();
                    if (DialogResult.OK == winForm.ShowDialog())
                    {
                        this.BindData();
                    }
                    break;
                }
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

        private void winGridViewPager1_OnStartExport(object sender, EventArgs e)
        {
            // Page 1 with int.MaxValue rows per page makes a single page hold every record. The
            // whole table therefore goes to AllToExport instead of just the page on screen.
            PagerInfo pagerInfo = new PagerInfo {
                CurrenetPageIndex = 1,
                PageSize = int.MaxValue
            };
            this.winGridViewPager1.AllToExport = BLLFactory<Youhui>.Instance.GetAllToDataSet(pagerInfo).Tables[0];
        }
    }
}
