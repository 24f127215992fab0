/*
 * Lets the user pick one Youhui record from a drop-down and see its details before confirming. On
 * load the drop-down is filled with the records that GetValidedYouhui returns, each stored as a
 * CListItem holding the name and ID. Choosing an entry fetches that record again by ID and copies
 * its fields into the display controls. Confirming closes the dialog with OK only when an entry
 * has been chosen, and the public txtName combo box holds that choice.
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

    public class FrmSelectYouhui : BaseForm
    {
        private Label lblCreateDate;
        private Label label11;
        private TextBox txtNote;
        private Label label7;
        private Button btnCancel;
        private Label label5;
        private GroupBox groupBox1;
        private Button btnOK;
        private Label label1;
        private Label label2;
        private NumEdit txtGiftQuantity;
        private NumEdit txtQuantity;
        private Label label4;
        private Label label3;
        private Label label8;
        private TextBox txtGiftName;
        private Label label9;
        private TextBox txtProductName;
        private NumEdit txtTotalMoney;
        private Label label6;
        private Label label10;
        private Label txtEndDate;
        private Label txtStartDate;
        /// <summary>
        /// Public, so the code that opens this dialog can read the chosen CListItem after it
        /// returns OK.
        /// </summary>
        public ComboBox txtName;
        private IContainer components = null;

        public FrmSelectYouhui()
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
            this.lblCreateDate = new Label();
            this.label11 = new Label();
            this.txtNote = new TextBox();
            this.label7 = new Label();
            this.btnCancel = new Button();
            this.label5 = new Label();
            this.groupBox1 = new GroupBox();
            this.txtName = new ComboBox();
            this.label10 = new Label();
            this.txtTotalMoney = new NumEdit();
            this.txtGiftQuantity = new NumEdit();
            this.txtQuantity = new NumEdit();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label8 = new Label();
            this.txtGiftName = new TextBox();
            this.label9 = new Label();
            this.txtProductName = new TextBox();
            this.txtEndDate = new Label();
            this.label2 = new Label();
            this.txtStartDate = new Label();
            this.label1 = new Label();
            this.btnOK = new Button();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Location = new Point(73, 293);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new Size(53, 12);
            this.lblCreateDate.TabIndex = 10;
            this.lblCreateDate.Text = "最后更新";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(11, 293);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "最后更新";
            this.txtNote.BackColor = Color.PeachPuff;
            this.txtNote.Location = new Point(75, 203);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = ScrollBars.Both;
            this.txtNote.Size = new Size(350, 76);
            this.txtNote.TabIndex = 9;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(35, 213);
            this.label7.Name = "label7";
            this.label7.Size = new Size(29, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "备注";
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(400, 353);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(11, 21);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "套餐名称";
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtTotalMoney);
            this.groupBox1.Controls.Add(this.txtGiftQuantity);
            this.groupBox1.Controls.Add(this.txtQuantity);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtGiftName);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtProductName);
            this.groupBox1.Controls.Add(this.lblCreateDate);
            this.groupBox1.Controls.Add(this.txtEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtStartDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(464, 320);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "优惠套餐信息";
            this.txtName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtName.FormattingEnabled = true;
            this.txtName.Location = new Point(70, 18);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(355, 20);
            this.txtName.TabIndex = 68;
            this.txtName.SelectedIndexChanged += new EventHandler(this.txtName_SelectedIndexChanged);
            this.label10.AutoSize = true;
            this.label10.Location = new Point(243, 170);
            this.label10.Name = "label10";
            this.label10.Size = new Size(17, 12);
            this.label10.TabIndex = 67;
            this.label10.Text = "元";
            this.txtTotalMoney.BackColor = Color.PeachPuff;
            this.txtTotalMoney.InputType = NumEdit.NumEditType.Currency;
            this.txtTotalMoney.Location = new Point(75, 167);
            this.txtTotalMoney.Name = "txtTotalMoney";
            this.txtTotalMoney.Size = new Size(161, 21);
            this.txtTotalMoney.TabIndex = 8;
            this.txtGiftQuantity.BackColor = Color.PeachPuff;
            this.txtGiftQuantity.InputType = NumEdit.NumEditType.Integer;
            this.txtGiftQuantity.Location = new Point(369, 128);
            this.txtGiftQuantity.Name = "txtGiftQuantity";
            this.txtGiftQuantity.Size = new Size(56, 21);
            this.txtGiftQuantity.TabIndex = 7;
            this.txtQuantity.BackColor = Color.PeachPuff;
            this.txtQuantity.InputType = NumEdit.NumEditType.Integer;
            this.txtQuantity.Location = new Point(369, 97);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new Size(56, 21);
            this.txtQuantity.TabIndex = 5;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(17, 170);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 64;
            this.label6.Text = "套餐金额";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(16, 131);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 65;
            this.label4.Text = "赠送产品名称";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(311, 131);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 64;
            this.label3.Text = "赠送数量";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(16, 100);
            this.label8.Name = "label8";
            this.label8.Size = new Size(77, 12);
            this.label8.TabIndex = 65;
            this.label8.Text = "购买产品名称";
            this.txtGiftName.BackColor = Color.PeachPuff;
            this.txtGiftName.Location = new Point(94, 128);
            this.txtGiftName.Name = "txtGiftName";
            this.txtGiftName.ReadOnly = true;
            this.txtGiftName.Size = new Size(195, 21);
            this.txtGiftName.TabIndex = 62;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(311, 100);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 12);
            this.label9.TabIndex = 64;
            this.label9.Text = "购买数量";
            this.txtProductName.BackColor = Color.PeachPuff;
            this.txtProductName.Location = new Point(94, 97);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new Size(195, 21);
            this.txtProductName.TabIndex = 4;
            this.txtEndDate.AutoSize = true;
            this.txtEndDate.Location = new Point(284, 59);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new Size(53, 12);
            this.txtEndDate.TabIndex = 25;
            this.txtEndDate.Text = "结束日期";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(225, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "结束日期";
            this.txtStartDate.AutoSize = true;
            this.txtStartDate.Location = new Point(73, 59);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new Size(53, 12);
            this.txtStartDate.TabIndex = 25;
            this.txtStartDate.Text = "开始日期";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "开始日期";
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(283, 353);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(93, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "选择此套餐";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(487, 401);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnOK);
            base.Name = "FrmSelectYouhui";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "请选择优惠套餐";
            this.Text = "请选择优惠套餐";
            base.Load += new EventHandler(this.FrmSelectYouhui_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The combo box is a drop-down list, so its text stays empty until an entry is picked;
            // in that case a tip is shown and the dialog stays open.
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请选择套餐");
            }
            else
            {
                // Setting DialogResult on a form shown with ShowDialog closes it and makes
                // ShowDialog return OK.
                base.DialogResult = DialogResult.OK;
            }
        }

        private void FrmSelectYouhui_Load(object sender, EventArgs e)
        {
            // Clearing first keeps a repeated load from adding every record a second time.
            this.txtName.Items.Clear();
            List<YouhuiInfo> listByStatus = BLLFactory<Youhui>.Instance.GetValidedYouhui();
            foreach (YouhuiInfo info in listByStatus)
            {
                this.txtName.Items.Add(new CListItem(info.Name, info.ID));
            }
        }

        private void txtName_SelectedIndexChanged(object sender, EventArgs e)
        {
            CListItem selectedItem = this.txtName.SelectedItem as CListItem;
            if (selectedItem != null)
            {
                string id = selectedItem.Value;
                YouhuiInfo info = BLLFactory<Youhui>.Instance.FindByID(id);
                if (info != null)
                {
                    this.txtProductName.Text = info.ProductName;
                    // The product and gift IDs are kept in the Tag of the text box showing the
                    // matching name.
                    this.txtProductName.Tag = info.Product_ID;
                    this.txtQuantity.Text = info.Quantity.ToString();
                    this.txtGiftName.Text = info.GiftName;
                    this.txtGiftName.Tag = info.Gift_ID;
                    this.txtGiftQuantity.Text = info.GiftQuantity.ToString();
                    // "f2" shows the money with two decimals, so 12.5 is displayed as 12.50.
                    this.txtTotalMoney.Text = info.TotalMoney.ToString("f2");
                    this.txtStartDate.Text = info.StartDate.ToString();
                    this.txtEndDate.Text = info.EndDate.ToString();
                    this.txtNote.Text = info.Note;
                    this.lblCreateDate.Text = info.LastUpdated.ToString();
                }
            }
        }
    }
}
