namespace MELNEMEX.OrderWater.ServerSide
{
    partial class FrmSync
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtContent = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.dtpRunDataUp = new System.Windows.Forms.DateTimePicker();
            this.dtpBasicUp = new System.Windows.Forms.DateTimePicker();
            this.dtpRunData = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpBasic = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkRunUp = new System.Windows.Forms.CheckBox();
            this.chkRunDown = new System.Windows.Forms.CheckBox();
            this.chkBasicUp = new System.Windows.Forms.CheckBox();
            this.chkBasicDown = new System.Windows.Forms.CheckBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnClearText = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtContent
            // 
            this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContent.Location = new System.Drawing.Point(3, 17);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.Size = new System.Drawing.Size(581, 340);
            this.txtContent.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.dtpRunDataUp);
            this.groupBox1.Controls.Add(this.dtpBasicUp);
            this.groupBox1.Controls.Add(this.dtpRunData);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dtpBasic);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkRunUp);
            this.groupBox1.Controls.Add(this.chkRunDown);
            this.groupBox1.Controls.Add(this.chkBasicUp);
            this.groupBox1.Controls.Add(this.chkBasicDown);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(585, 179);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "同步设置信息";
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(325, 133);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 23);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "数据上传";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(324, 78);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 5;
            this.btnDown.Text = "数据下载";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // dtpRunDataUp
            // 
            this.dtpRunDataUp.Location = new System.Drawing.Point(449, 112);
            this.dtpRunDataUp.Name = "dtpRunDataUp";
            this.dtpRunDataUp.Size = new System.Drawing.Size(113, 21);
            this.dtpRunDataUp.TabIndex = 4;
            // 
            // dtpBasicUp
            // 
            this.dtpBasicUp.Location = new System.Drawing.Point(154, 112);
            this.dtpBasicUp.Name = "dtpBasicUp";
            this.dtpBasicUp.Size = new System.Drawing.Size(113, 21);
            this.dtpBasicUp.TabIndex = 4;
            // 
            // dtpRunData
            // 
            this.dtpRunData.Location = new System.Drawing.Point(449, 54);
            this.dtpRunData.Name = "dtpRunData";
            this.dtpRunData.Size = new System.Drawing.Size(113, 21);
            this.dtpRunData.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(323, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "运行数据最后上传时间";
            // 
            // dtpBasic
            // 
            this.dtpBasic.Location = new System.Drawing.Point(154, 54);
            this.dtpBasic.Name = "dtpBasic";
            this.dtpBasic.Size = new System.Drawing.Size(113, 21);
            this.dtpBasic.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "基础数据最后上传时间";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(323, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "运行数据最后下载时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "基础数据最后下载时间";
            // 
            // chkRunUp
            // 
            this.chkRunUp.AutoSize = true;
            this.chkRunUp.Location = new System.Drawing.Point(212, 140);
            this.chkRunUp.Name = "chkRunUp";
            this.chkRunUp.Size = new System.Drawing.Size(96, 16);
            this.chkRunUp.TabIndex = 2;
            this.chkRunUp.Text = "运行数据上传";
            this.chkRunUp.UseVisualStyleBackColor = true;
            // 
            // chkRunDown
            // 
            this.chkRunDown.AutoSize = true;
            this.chkRunDown.Location = new System.Drawing.Point(211, 82);
            this.chkRunDown.Name = "chkRunDown";
            this.chkRunDown.Size = new System.Drawing.Size(96, 16);
            this.chkRunDown.TabIndex = 2;
            this.chkRunDown.Text = "运行数据下载";
            this.chkRunDown.UseVisualStyleBackColor = true;
            // 
            // chkBasicUp
            // 
            this.chkBasicUp.AutoSize = true;
            this.chkBasicUp.Location = new System.Drawing.Point(94, 141);
            this.chkBasicUp.Name = "chkBasicUp";
            this.chkBasicUp.Size = new System.Drawing.Size(96, 16);
            this.chkBasicUp.TabIndex = 2;
            this.chkBasicUp.Text = "基础数据上传";
            this.chkBasicUp.UseVisualStyleBackColor = true;
            // 
            // chkBasicDown
            // 
            this.chkBasicDown.AutoSize = true;
            this.chkBasicDown.Location = new System.Drawing.Point(93, 83);
            this.chkBasicDown.Name = "chkBasicDown";
            this.chkBasicDown.Size = new System.Drawing.Size(96, 16);
            this.chkBasicDown.TabIndex = 2;
            this.chkBasicDown.Text = "基础数据下载";
            this.chkBasicDown.UseVisualStyleBackColor = true;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(94, 25);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(468, 21);
            this.txtAddress.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器地址";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txtContent);
            this.groupBox2.Location = new System.Drawing.Point(12, 197);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(587, 360);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "同步提示信息";
            // 
            // btnClearText
            // 
            this.btnClearText.Location = new System.Drawing.Point(501, 185);
            this.btnClearText.Name = "btnClearText";
            this.btnClearText.Size = new System.Drawing.Size(90, 23);
            this.btnClearText.TabIndex = 1;
            this.btnClearText.Text = "清空提示信息";
            this.btnClearText.UseVisualStyleBackColor = true;
            this.btnClearText.Click += new System.EventHandler(this.btnClearText_Click);
            // 
            // FrmSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 569);
            this.Controls.Add(this.btnClearText);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmSync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服务器数据同步";
            this.Load += new System.EventHandler(this.FrmSync_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkBasicDown;
        private System.Windows.Forms.CheckBox chkRunDown;
        private System.Windows.Forms.CheckBox chkRunUp;
        private System.Windows.Forms.CheckBox chkBasicUp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpRunData;
        private System.Windows.Forms.DateTimePicker dtpBasic;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.DateTimePicker dtpRunDataUp;
        private System.Windows.Forms.DateTimePicker dtpBasicUp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnClearText;
    }
}
