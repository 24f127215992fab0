/*
 * Edits the current shop's deliver men through FrmBasicInfo backed by DeliverMan. Condition limits
 * the list to the shop, and ShowFields and ReadFields move a record between the controls.
 * ReadFields stamps the shop ID, so saved entries match the filter in Condition. The display
 * colour is typed in or picked from a ColorDialog, stored as text, and shown live as the text
 * box's own background.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 送货人员 of the current shop, each with the colour (a colour name or #RRGGBB, read by
    /// Portal.gc.GetColor) that 订单管理 gives the rows of his orders.
    /// </summary>
    public class FrmDeliver : FrmBasicInfo<DeliverManInfo>
    {
        internal TextBox txtName;
        internal ComboBox cmbSex;
        internal DateTimePicker txtBirthDay;
        internal TextBox txtTelephone1;
        internal TextBox txtTelephone2;
        internal TextBox txtMobile;
        internal TextBox txtAddress;
        internal TextBox txtEmail;
        /// <summary>
        /// Docked to fill panelColor beside the button, so the pair takes a single field row.
        /// </summary>
        internal TextBox txtDisplayColor;
        private Button btnColor;
        private Panel panelColor;
        internal TextBox txtNote;

        public FrmDeliver()
            : base(BLLFactory<DeliverMan>.Instance)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtName = new TextBox();
            this.cmbSex = new ComboBox();
            this.txtBirthDay = new DateTimePicker();
            this.txtTelephone1 = new TextBox();
            this.txtTelephone2 = new TextBox();
            this.txtMobile = new TextBox();
            this.txtAddress = new TextBox();
            this.txtEmail = new TextBox();
            this.txtDisplayColor = new TextBox();
            this.btnColor = new Button();
            this.panelColor = new Panel();
            this.txtNote = new TextBox();
            this.cmbSex.Items.AddRange(new object[] { "男", "女" });
            this.txtBirthDay.Format = DateTimePickerFormat.Short;
            this.txtDisplayColor.Dock = DockStyle.Fill;
            this.txtDisplayColor.TextChanged += new EventHandler(this.txtDisplayColor_TextChanged);
            this.btnColor.Dock = DockStyle.Right;
            this.btnColor.Size = new Size(50, 23);
            this.btnColor.Text = "选择...";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            this.panelColor.Controls.Add(this.txtDisplayColor);
            this.panelColor.Controls.Add(this.btnColor);
            this.panelColor.Size = new Size(150, 23);
            this.AddField("姓名", this.txtName);
            this.AddField("性别", this.cmbSex);
            this.AddField("出生日期", this.txtBirthDay);
            this.AddField("手机", this.txtMobile);
            this.AddField("电话1", this.txtTelephone1);
            this.AddField("电话2", this.txtTelephone2);
            this.AddField("地址", this.txtAddress);
            this.AddField("电子邮件", this.txtEmail);
            this.AddField("显示颜色", this.panelColor);
            this.AddField("备注", this.txtNote);
            this.winGridViewPager1.DisplayColumns = "Name,Sex,BirthDay,Mobile,Telephone1,Telephone2,Address,Email,DisplayColor,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("Name", "姓名");
            this.winGridViewPager1.AddColumnAlias("Sex", "性别");
            this.winGridViewPager1.AddColumnAlias("BirthDay", "出生日期");
            this.winGridViewPager1.AddColumnAlias("Mobile", "手机");
            this.winGridViewPager1.AddColumnAlias("Telephone1", "电话1");
            this.winGridViewPager1.AddColumnAlias("Telephone2", "电话2");
            this.winGridViewPager1.AddColumnAlias("Address", "地址");
            this.winGridViewPager1.AddColumnAlias("Email", "电子邮件");
            this.winGridViewPager1.AddColumnAlias("DisplayColor", "显示颜色");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmDeliver";
            this.Text = "送货人员";
        }

        protected override string Condition
        {
            // Quotes in the ID are doubled to keep it inside the SQL literal.
            get { return string.Format("Shop_ID='{0}'", Portal.gc.CurrentShop.ID.Replace("'", "''")); }
        }

        protected override void ShowFields(DeliverManInfo info)
        {
            this.txtName.Text = info.Name;
            this.cmbSex.Text = info.Sex;
            // A birthday left empty in the table reads as DateTime.MinValue, which the picker refuses.
            this.txtBirthDay.Value = info.BirthDay < this.txtBirthDay.MinDate ? DateTime.Today : info.BirthDay;
            this.txtTelephone1.Text = info.Telephone1;
            this.txtTelephone2.Text = info.Telephone2;
            this.txtMobile.Text = info.Mobile;
            this.txtAddress.Text = info.Address;
            this.txtEmail.Text = info.Email;
            // Setting the text fires txtDisplayColor_TextChanged, which paints the box.
            this.txtDisplayColor.Text = info.DisplayColor;
            this.txtNote.Text = info.Note;
        }

        protected override bool ReadFields(DeliverManInfo info)
        {
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请输入送货人员的姓名");
                this.txtName.Focus();
                return false;
            }
            string color = this.txtDisplayColor.Text.Trim();
            // An empty colour is allowed; other text that GetColor cannot turn into a colour is
            // refused before info changes.
            if (color.Length > 0 && Portal.gc.GetColor(color).IsEmpty)
            {
                MessageUtil.ShowTips("显示颜色应是颜色名称（如 Red）或 #RRGGBB");
                this.txtDisplayColor.Focus();
                return false;
            }
            info.Name = this.txtName.Text.Trim();
            info.Sex = this.cmbSex.Text;
            // .Date drops any time of day the picker carries.
            info.BirthDay = this.txtBirthDay.Value.Date;
            info.Telephone1 = this.txtTelephone1.Text;
            info.Telephone2 = this.txtTelephone2.Text;
            info.Mobile = this.txtMobile.Text;
            info.Address = this.txtAddress.Text;
            info.Email = this.txtEmail.Text;
            info.DisplayColor = color;
            // Stamped on every save, so the record matches Condition and shows in this shop's
            // list.
            info.Shop_ID = Portal.gc.CurrentShop.ID;
            info.Note = this.txtNote.Text;
            return true;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog opens on the colour the box names now.
                dialog.Color = Portal.gc.GetColor(this.txtDisplayColor.Text.Trim());
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // ToHtml writes an unnamed colour, such as a custom pick, as #RRGGBB, one of
                    // the two forms ReadFields accepts.
                    this.txtDisplayColor.Text = ColorTranslator.ToHtml(dialog.Color);
                }
            }
        }

        /// <summary>
        /// The box shows the colour it names.
        /// </summary>
        private void txtDisplayColor_TextChanged(object sender, EventArgs e)
        {
            Color color = Portal.gc.GetColor(this.txtDisplayColor.Text.Trim());
            // Unreadable text falls back to the normal window colour instead of keeping the last
            // colour shown.
            this.txtDisplayColor.BackColor = color.IsEmpty ? SystemColors.Window : color;
        }
    }
}
