/*
 * A basic-info form that shows and edits only the current shop held in Portal.gc.CurrentShop.
 * Condition limits the grid to that shop's row, NewRecord and Save keep the fields and the save
 * tied to it, and the shop stored in Portal.gc is reloaded after each save. Password changes take
 * a separate path: the button calls ChangePassword, which checks the two new entries and calls
 * Shop.ModifyPassword with the old password.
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
    /// 商店信息 of the current shop: its details, and its password (asked when the shop is downloaded
    /// on another computer) changed through Shop.ModifyPassword. No shop is added or deleted here.
    /// </summary>
    public class FrmShop : FrmBasicInfo<ShopInfo>
    {
        internal TextBox txtShopName;
        internal TextBox txtShopCode;
        internal TextBox txtManager;
        internal TextBox txtTelephone1;
        internal TextBox txtTelephone2;
        internal TextBox txtTelephone3;
        internal TextBox txtTelephone4;
        internal TextBox txtTelephone5;
        internal TextBox txtMobile;
        internal TextBox txtAddress;
        internal TextBox txtEmail;
        internal TextBox txtNote;
        internal TextBox txtOldPassword;
        internal TextBox txtNewPassword;
        internal TextBox txtNewPassword2;
        private Button btnPassword;

        public FrmShop()
            : base(BLLFactory<Shop>.Instance)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The password boxes mask input with '*', and the base form's new and delete buttons are
        /// hidden and disabled, so this form can only edit.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtShopName = new TextBox();
            this.txtShopCode = new TextBox();
            this.txtManager = new TextBox();
            this.txtTelephone1 = new TextBox();
            this.txtTelephone2 = new TextBox();
            this.txtTelephone3 = new TextBox();
            this.txtTelephone4 = new TextBox();
            this.txtTelephone5 = new TextBox();
            this.txtMobile = new TextBox();
            this.txtAddress = new TextBox();
            this.txtEmail = new TextBox();
            this.txtNote = new TextBox();
            this.txtOldPassword = new TextBox();
            this.txtNewPassword = new TextBox();
            this.txtNewPassword2 = new TextBox();
            this.btnPassword = new Button();
            this.txtOldPassword.PasswordChar = '*';
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword2.PasswordChar = '*';
            this.AddField("商店名称", this.txtShopName);
            this.AddField("商店编码", this.txtShopCode);
            this.AddField("负责人", this.txtManager);
            this.AddField("手机", this.txtMobile);
            this.AddField("电话1", this.txtTelephone1);
            this.AddField("电话2", this.txtTelephone2);
            this.AddField("电话3", this.txtTelephone3);
            this.AddField("电话4", this.txtTelephone4);
            this.AddField("电话5", this.txtTelephone5);
            this.AddField("电子邮件", this.txtEmail);
            this.AddField("地址", this.txtAddress);
            this.AddField("备注", this.txtNote);
            this.AddField("原密码", this.txtOldPassword);
            this.AddField("新密码", this.txtNewPassword);
            this.AddField("确认新密码", this.txtNewPassword2);
            this.AddField("", this.btnPassword);
            this.btnPassword.Anchor = AnchorStyles.Left;
            this.btnPassword.Size = new Size(75, 23);
            this.btnPassword.Text = "修改密码";
            this.btnPassword.UseVisualStyleBackColor = true;
            this.btnPassword.Click += new EventHandler(this.btnPassword_Click);
            this.btnNew.Enabled = this.btnNew.Visible = false;
            this.btnDelete.Enabled = this.btnDelete.Visible = false;
            this.winGridViewPager1.DisplayColumns = "ShopName,ShopCode,Manager,Mobile,Telephone1,Address,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ShopName", "商店名称");
            this.winGridViewPager1.AddColumnAlias("ShopCode", "商店编码");
            this.winGridViewPager1.AddColumnAlias("Manager", "负责人");
            this.winGridViewPager1.AddColumnAlias("Mobile", "手机");
            this.winGridViewPager1.AddColumnAlias("Telephone1", "电话1");
            this.winGridViewPager1.AddColumnAlias("Address", "地址");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmShop";
            this.Text = "商店信息";
        }

        protected override string Condition
        {
            // Single quotes in the ID are doubled, so an ID such as O'B stays inside the quoted
            // literal as 'O''B'.
            get { return string.Format("ID='{0}'", Portal.gc.CurrentShop.ID.Replace("'", "''")); }
        }

        /// <summary>
        /// With its row not selected, the fields still hold the current shop.
        /// </summary>
        protected override ShopInfo NewRecord()
        {
            // When the current shop is not found, an empty ShopInfo is shown.
            return this.bll.FindByID(Portal.gc.CurrentShop.ID) ?? new ShopInfo();
        }

        protected override void ShowFields(ShopInfo info)
        {
            this.txtShopName.Text = info.ShopName;
            this.txtShopCode.Text = info.ShopCode;
            this.txtManager.Text = info.Manager;
            this.txtTelephone1.Text = info.Telephone1;
            this.txtTelephone2.Text = info.Telephone2;
            this.txtTelephone3.Text = info.Telephone3;
            this.txtTelephone4.Text = info.Telephone4;
            this.txtTelephone5.Text = info.Telephone5;
            this.txtMobile.Text = info.Mobile;
            this.txtAddress.Text = info.Address;
            this.txtEmail.Text = info.Email;
            this.txtNote.Text = info.Note;
        }

        /// <summary>
        /// The password is not among the fields: the stored one is kept.
        /// </summary>
        protected override bool ReadFields(ShopInfo info)
        {
            if (this.txtShopName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请输入商店名称");
                this.txtShopName.Focus();
                return false;
            }
            // Name and code are stored trimmed; the other fields are stored as typed.
            info.ShopName = this.txtShopName.Text.Trim();
            info.ShopCode = this.txtShopCode.Text.Trim();
            info.Manager = this.txtManager.Text;
            info.Telephone1 = this.txtTelephone1.Text;
            info.Telephone2 = this.txtTelephone2.Text;
            info.Telephone3 = this.txtTelephone3.Text;
            info.Telephone4 = this.txtTelephone4.Text;
            info.Telephone5 = this.txtTelephone5.Text;
            info.Mobile = this.txtMobile.Text;
            info.Address = this.txtAddress.Text;
            info.Email = this.txtEmail.Text;
            info.Note = this.txtNote.Text;
            return true;
        }

        /// <summary>
        /// Always saves the current shop, whose new details the rest of the program then uses.
        /// </summary>
        internal override bool Save()
        {
            // CurrentID is pinned to the current shop's ID before the base save runs, whichever
            // row the grid has selected.
            this.CurrentID = Portal.gc.CurrentShop.ID;
            if (!base.Save())
            {
                return false;
            }
            // The copy in Portal.gc is replaced with the stored record, so other forms see the
            // saved details.
            Portal.gc.CurrentShop = this.bll.FindByID(Portal.gc.CurrentShop.ID);
            return true;
        }

        /// <summary>
        /// Changes the current shop's password; returns what went wrong, or null when it was changed.
        /// </summary>
        internal string ChangePassword()
        {
            // A mismatch is caught before the store is called, e.g. "abc" and "abd" return the
            // message without any change.
            if (this.txtNewPassword.Text != this.txtNewPassword2.Text)
            {
                return "两次输入的新密码不一致";
            }
            // A false result is reported as a wrong old password.
            if (!BLLFactory<Shop>.Instance.ModifyPassword(Portal.gc.CurrentShop.ID, this.txtOldPassword.Text, this.txtNewPassword.Text))
            {
                return "原密码不正确";
            }
            // The three boxes are cleared only on success; after a failure they keep what was
            // typed.
            this.txtOldPassword.Text = this.txtNewPassword.Text = this.txtNewPassword2.Text = "";
            return null;
        }

        private void btnPassword_Click(object sender, EventArgs e)
        {
            // null means the password was changed; any other value is the message to show.
            string error = this.ChangePassword();
            if (error == null)
            {
                MessageUtil.ShowTips("商店密码已修改");
            }
            else
            {
                MessageUtil.ShowWarning(error);
                this.txtOldPassword.Focus();
            }
        }
    }
}
