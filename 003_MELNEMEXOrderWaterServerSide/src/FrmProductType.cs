/*
 * A basic-info form for product types, built on FrmBasicInfo with the ProductType business object.
 * It adds a name field and a note field, sets the grid columns, and maps a record to and from the
 * two boxes through ShowFields and ReadFields.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 产品类型: the types that products are sorted by.
    /// </summary>
    public class FrmProductType : FrmBasicInfo<ProductTypeInfo>
    {
        internal TextBox txtName;
        internal TextBox txtNote;

        public FrmProductType()
            : base(BLLFactory<ProductType>.Instance)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtName = new TextBox();
            this.txtNote = new TextBox();
            this.AddField("类型名称", this.txtName);
            this.AddField("备注", this.txtNote);
            this.winGridViewPager1.DisplayColumns = "Name,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("Name", "类型名称");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmProductType";
            this.Text = "产品类型";
        }

        protected override void ShowFields(ProductTypeInfo info)
        {
            this.txtName.Text = info.Name;
            this.txtNote.Text = info.Note;
        }

        /// <summary>
        /// Returning false stops the save after the tip. The name is stored trimmed and the note as
        /// typed.
        /// </summary>
        protected override bool ReadFields(ProductTypeInfo info)
        {
            if (this.txtName.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请输入类型名称");
                this.txtName.Focus();
                return false;
            }
            info.Name = this.txtName.Text.Trim();
            info.Note = this.txtNote.Text;
            return true;
        }
    }
}
