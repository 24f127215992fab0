/*
 * Imports customers from an Access file into the database. The browse button fills txtFile; the
 * import button calls Import, which checks the path, then hands the table name and file to
 * EntitySqlHelper under a wait cursor. The outcome goes to lblResult rather than a message box,
 * and the main window's related windows are refreshed after a successful run.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 导入客户: copies the customers of an Access file (its table All_Customer, with the columns
    /// of CustomerInfo) into the database through EntitySqlHelper: new IDs are added, and a customer
    /// already here is replaced when the file's LastUpdated is later. Opened modelessly.
    /// </summary>
    public class FrmImportCustomerData : BaseForm
    {
        /// <summary>
        /// Also shown in the hint text, so users see which table the file must contain.
        /// </summary>
        private const string CustomerTable = "All_Customer";
        private Label label1;
        internal TextBox txtFile;
        private Button btnBrowse;
        internal Label lblResult;
        private Button btnImport;
        private Button btnClose;

        public FrmImportCustomerData()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.lblResult = new Label();
            this.btnImport = new Button();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Access 文件";
            this.txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFile.Location = new Point(90, 14);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(300, 21);
            this.txtFile.TabIndex = 0;
            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse.Location = new Point(396, 13);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.lblResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblResult.Location = new Point(12, 48);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(459, 70);
            this.lblResult.Text = "文件中的表 " + CustomerTable + " 按列名导入客户资料：新的客户添加，已有的客户在文件中的更新日期较新时替换。";
            this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnImport.Location = new Point(315, 125);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(75, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(396, 125);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(483, 160);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtFile);
            base.Controls.Add(this.btnBrowse);
            base.Controls.Add(this.lblResult);
            base.Controls.Add(this.btnImport);
            base.Controls.Add(this.btnClose);
            base.Name = "FrmImportCustomerData";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导入客户";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Access 数据库(*.mdb)|*.mdb|所有文件|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtFile.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Runs the import and puts its outcome, or the error met, in lblResult; true when it ran
        /// through.
        /// </summary>
        internal bool Import()
        {
            // File.Exists is false for an empty or missing path, so nothing runs until a real file
            // is chosen.
            if (!File.Exists(this.txtFile.Text))
            {
                this.lblResult.Text = "请选择要导入的 Access 文件";
                return false;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                EntitySqlHelper<CustomerInfo>.UpdateSqlServer(CustomerTable, this.txtFile.Text);
                this.lblResult.Text = "客户资料导入完成";
                // The refresh is skipped when there is no main dialog.
                if (Portal.gc.MainDialog != null)
                {
                    Portal.gc.MainDialog.RefreshRelateWin();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                this.lblResult.Text = "导入失败：" + ex.Message;
                return false;
            }
            finally
            {
                // Runs after both success and failure, so the wait cursor never stays on.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            this.Import();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
