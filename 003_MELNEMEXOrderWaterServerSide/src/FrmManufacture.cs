/*
 * Edits manufacturers and their contact details on the shared basic-info form, which is bound to
 * the Manufacture business object passed to the base constructor. InitializeComponent adds one
 * text box per field and sets the grid's columns and headers. ShowFields fills the boxes from a
 * record, and ReadFields validates them and copies them back.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 生产厂家 and how to reach them.
    /// </summary>
    public class FrmManufacture : FrmBasicInfo<ManufactureInfo>
    {
        internal TextBox txtName;
        internal TextBox txtAddress;
        internal TextBox txtTelephone1;
        internal TextBox txtTelephone2;
        internal TextBox txtContactUser;
        internal TextBox txtContactMobile;
        internal TextBox txtEmail;
        internal TextBox txtNote;

        public FrmManufacture()
            : base(BLLFactory<Manufacture>.Instance)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtName = new TextBox();
            this.txtAddress = new TextBox();
            this.txtTelephone1 = new TextBox();
            this.txtTelephone2 = new TextBox();
            this.txtContactUser = new TextBox();
            this.txtContactMobile = new TextBox();
            this.txtEmail = new TextBox();
            this.txtNote = new TextBox();
            this.AddField("厂家名称", this.txtName);
            this.AddField("地址", this.txtAddress);
            this.AddField("电话1", this.txtTelephone1);
            this.AddField("电话2", this.txtTelephone2);
            this.AddField("联系人", this.txtContactUser);
            this.AddField("联系人手机", this.txtContactMobile);
            this.AddField("电子邮件", this.txtEmail);
            this.AddField("备注", this.txtNote);
            this.winGridViewPager1.DisplayColumns = "Name,Address,Telephone1,Telephone2,ContactUser,ContactMobile,Email,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("Name", "厂家名称");
            this.winGridViewPager1.AddColumnAlias("Address", "地址");
            this.winGridViewPager1.AddColumnAlias("Telephone1", "电话1");
            this.winGridViewPager1.AddColumnAlias("Telephone2", "电话2");
            this.winGridViewPager1.AddColumnAlias("ContactUser", "联系人");
            this.winGridViewPager1.AddColumnAlias("ContactMobile", "联系人手机");
            this.winGridViewPager1.AddColumnAlias("Email", "电子邮件");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmManufacture";
            this.Text = "生产厂家";
        }

        /// <summary>
        /// Copies every field of the record into its text box, overwriting whatever was typed
        /// before.
        /// </summary>
        protected override void ShowFields(ManufactureInfo info)
        {
            this.txtName.Text = info.Name;
            this.txtAddress.Text = info.Address;
            this.txtTelephone1.Text = info.Telephone1;
            this.txtTelephone2.Text = info.Telephone2;
            this.txtContactUser.Text = info.ContactUser;
            this.txtContactMobile.Text = info.ContactMobile;
            this.txtEmail.Text = info.Email;
            this.txtNote.Text = info.Note;
        }

        protected override bool ReadFields(ManufactureInfo info)
        {
            // A blank or whitespace-only name stops with a tip and leaves info unchanged.
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请输入厂家名称");
                this.txtName.Focus();
                return false;
            }
            // Only the name is trimmed; the other fields are stored as typed, empty ones included.
            info.Name = this.txtName.Text.Trim();
            info.Address = this.txtAddress.Text;
            info.Telephone1 = this.txtTelephone1.Text;
            info.Telephone2 = this.txtTelephone2.Text;
            info.ContactUser = this.txtContactUser.Text;
            info.ContactMobile = this.txtContactMobile.Text;
            info.Email = this.txtEmail.Text;
            info.Note = this.txtNote.Text;
            return true;
        }
    }
}
