/*
 * Signs an operator in. The constructor lists the shops stored locally, and the operator picks one
 * and enters a login name and password. A successful Login stores the operator and shop in
 * Portal.gc, writes a login record, and closes the dialog with OK. The download button opens
 * FrmSyncShop and relists the shops afterwards, so shops fetched there become selectable without
 * reopening the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 登录：选择本地商店，输入操作员的登录名和密码
    /// </summary>
    public class FrmLogin : Form
    {
        private Label lblShop;
        private Label lblLoginName;
        private Label lblPassword;
        internal ComboBox cmbShop;
        internal TextBox txtLoginName;
        internal TextBox txtPassword;
        private Button btnLogin;
        private Button btnCancel;
        private Button btnSyncShop;

        public FrmLogin()
        {
            InitializeComponent();
            InitShop();
        }

        private void InitializeComponent()
        {
            this.lblShop = new Label();
            this.lblLoginName = new Label();
            this.lblPassword = new Label();
            this.cmbShop = new ComboBox();
            this.txtLoginName = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            this.btnSyncShop = new Button();
            this.SuspendLayout();

            this.lblShop.Text = "商店：";
            this.lblShop.Location = new Point(30, 30);
            this.lblShop.AutoSize = true;
            this.cmbShop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbShop.Location = new Point(110, 26);
            this.cmbShop.Size = new Size(200, 20);

            this.lblLoginName.Text = "登录名：";
            this.lblLoginName.Location = new Point(30, 65);
            this.lblLoginName.AutoSize = true;
            this.txtLoginName.Location = new Point(110, 61);
            this.txtLoginName.Size = new Size(200, 21);

            this.lblPassword.Text = "密码：";
            this.lblPassword.Location = new Point(30, 100);
            this.lblPassword.AutoSize = true;
            this.txtPassword.Location = new Point(110, 96);
            this.txtPassword.Size = new Size(200, 21);
            this.txtPassword.PasswordChar = '*';

            this.btnLogin.Text = "登录(&L)";
            this.btnLogin.Location = new Point(30, 140);
            this.btnLogin.Size = new Size(85, 25);
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnSyncShop.Text = "下载商店(&D)";
            this.btnSyncShop.Location = new Point(127, 140);
            this.btnSyncShop.Size = new Size(85, 25);
            this.btnSyncShop.Click += new EventHandler(this.btnSyncShop_Click);
            this.btnCancel.Text = "退出(&X)";
            this.btnCancel.Location = new Point(225, 140);
            this.btnCancel.Size = new Size(85, 25);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(345, 190);
            this.Controls.AddRange(new Control[] { this.lblShop, this.cmbShop, this.lblLoginName, this.txtLoginName,
                this.lblPassword, this.txtPassword, this.btnLogin, this.btnSyncShop, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "送水管理系统 - 登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 列出本地的商店
        /// </summary>
        private void InitShop()
        {
            // Clearing first keeps a relist after a download from duplicating entries. Each item
            // pairs the shop name shown with its ID.
            cmbShop.Items.Clear();
            List<ShopInfo> list = BLLFactory<Shop>.Instance.GetAll();
            foreach (ShopInfo item in list)
            {
                cmbShop.Items.Add(new CListItem(item.ShopName, item.ID));
            }
            // With no local shops nothing is selected, and Login then asks for a download first.
            if (cmbShop.Items.Count > 0)
            {
                cmbShop.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 验证操作员，成功则记录当前操作员和商店，并写入登录记录
        /// </summary>
        internal bool Login()
        {
            CListItem item = cmbShop.SelectedItem as CListItem;
            if (item == null)
            {
                MessageUtil.ShowTips("请选择商店，本地没有商店时请先下载商店");
                return false;
            }
            // Only the login name is trimmed; the password is passed exactly as typed.
            AdminInfo admin = BLLFactory<Admin>.Instance.VeryfyLogin(txtLoginName.Text.Trim(), txtPassword.Text);
            if (admin == null)
            {
                MessageUtil.ShowWarning("登录名或密码不正确，请重新输入");
                txtPassword.Focus();
                return false;
            }
            // The shop is fetched by the ID kept in the selected item. FrmLogHistroy and
            // FrmMaintenance read CurrentShop.ID from here, and FrmMaintenance also reads the
            // operator's RealName.
            Portal.gc.LoginInfo = admin;
            Portal.gc.CurrentShop = BLLFactory<Shop>.Instance.FindByID(item.Value);

            // The record is written only after both global values are set, and it takes its shop
            // ID from the fetched shop.
            LoginLogInfo log = new LoginLogInfo();
            log.ID = Guid.NewGuid().ToString();
            log.User_ID = admin.ID;
            log.LoginName = admin.LoginName;
            log.RealName = admin.RealName;
            log.Shop_ID = Portal.gc.CurrentShop.ID;
            log.Note = "登录系统";
            log.LastUpdated = DateTime.Now;
            BLLFactory<LoginLog>.Instance.Insert(log);
            return true;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only a successful login sets DialogResult, which closes the modal form; a failed one
            // leaves it open for another try.
            if (Login())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnSyncShop_Click(object sender, EventArgs e)
        {
            using (FrmSyncShop frm = new FrmSyncShop())
            {
                frm.ShowDialog(this);
            }
            // Runs after the dialog closes, whatever its result.
            InitShop();
        }
    }
}
