namespace MELNEMEX.OrderWater.ServerSide
{
    partial class FrmSyncShop
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbxShop = new System.Windows.Forms.ListBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkListLocal = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtShopPass = new System.Windows.Forms.TextBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbxShop);
            this.groupBox1.Location = new System.Drawing.Point(12, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 198);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "商店列表";
            // 
            // lbxShop
            // 
            this.lbxShop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxShop.FormattingEnabled = true;
            this.lbxShop.ItemHeight = 12;
            this.lbxShop.Location = new System.Drawing.Point(3, 17);
            this.lbxShop.Name = "lbxShop";
            this.lbxShop.ScrollAlwaysVisible = true;
            this.lbxShop.Size = new System.Drawing.Size(324, 172);
            this.lbxShop.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(167, 296);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(94, 23);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "下载商店数据";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(267, 296);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "请选择需要下载数据的商店";
            // 
            // chkListLocal
            // 
            this.chkListLocal.AutoSize = true;
            this.chkListLocal.Location = new System.Drawing.Point(243, 19);
            this.chkListLocal.Name = "chkListLocal";
            this.chkListLocal.Size = new System.Drawing.Size(96, 16);
            this.chkListLocal.TabIndex = 0;
            this.chkListLocal.Text = "列出本地商店";
            this.chkListLocal.UseVisualStyleBackColor = true;
            this.chkListLocal.CheckedChanged += new System.EventHandler(this.chkListLocal_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 261);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "请输入商店密码";
            // 
            // txtShopPass
            // 
            this.txtShopPass.Location = new System.Drawing.Point(105, 258);
            this.txtShopPass.Name = "txtShopPass";
            this.txtShopPass.PasswordChar = '*';
            this.txtShopPass.Size = new System.Drawing.Size(234, 21);
            this.txtShopPass.TabIndex = 1;
            this.txtShopPass.UseSystemPasswordChar = true;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(10, 334);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(53, 12);
            this.lblTips.TabIndex = 2;
            this.lblTips.Text = "提示信息";
            // 
            // FrmSyncShop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 372);
            this.Controls.Add(this.txtShopPass);
            this.Controls.Add(this.chkListLocal);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(364, 406);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(364, 406);
            this.Name = "FrmSyncShop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "请选择需要下载数据的商店";
            this.Text = "请选择需要下载数据的商店";
            this.Load += new System.EventHandler(this.FrmSyncShop_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ListBox lbxShop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkListLocal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtShopPass;
        private System.Windows.Forms.Label lblTips;
    }
}
