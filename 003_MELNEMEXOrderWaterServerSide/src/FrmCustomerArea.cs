/*
 * Edits customer areas through the generic FrmBasicInfo form backed by the CustomerArea business
 * object. InitializeComponent registers two input fields and the grid columns, ShowFields copies a
 * record into the boxes, and ReadFields copies them back after checking the area name.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 客户区域: the areas a customer is put in.
    /// </summary>
    public class FrmCustomerArea : FrmBasicInfo<CustomerAreaInfo>
    {
        internal TextBox txtArea;
        internal TextBox txtNote;

        public FrmCustomerArea()
            : base(BLLFactory<CustomerArea>.Instance)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtArea = new TextBox();
            this.txtNote = new TextBox();
            this.AddField("区域名称", this.txtArea);
            this.AddField("备注", this.txtNote);
            this.winGridViewPager1.DisplayColumns = "Area,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("Area", "区域名称");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmCustomerArea";
            this.Text = "客户区域";
        }

        protected override void ShowFields(CustomerAreaInfo info)
        {
            this.txtArea.Text = info.Area;
            this.txtNote.Text = info.Note;
        }

        protected override bool ReadFields(CustomerAreaInfo info)
        {
            // A blank or all-space area name is refused before anything is written to info, so the
            // record stays as it was.
            if (this.txtArea.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请输入区域名称");
                this.txtArea.Focus();
                return false;
            }
            info.Area = this.txtArea.Text.Trim();
            info.Note = this.txtNote.Text;
            return true;
        }
    }
}
