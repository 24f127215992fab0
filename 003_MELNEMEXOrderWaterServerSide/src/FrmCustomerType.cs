/*
 * Edits customer types and their discount factor through FrmBasicInfo backed by CustomerType.
 * NewRecord seeds a full-price discount, and ShowFields and ReadFields move a record between the
 * three controls and the record.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 客户类型 and each type's discount: the factor (1 = full price) that FrmEditOrder weighs
    /// against the quantity discount.
    /// </summary>
    public class FrmCustomerType : FrmBasicInfo<CustomerTypeInfo>
    {
        internal TextBox txtCustomerType;
        internal NumericUpDown txtDiscount;
        internal TextBox txtNote;

        public FrmCustomerType()
            : base(BLLFactory<CustomerType>.Instance)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtCustomerType = new TextBox();
            this.txtDiscount = new NumericUpDown();
            this.txtNote = new TextBox();
            this.txtDiscount.DecimalPlaces = 2;
            this.txtDiscount.Increment = 0.05m;
            this.txtDiscount.Maximum = 1m;
            this.txtDiscount.Minimum = 0.01m;
            this.AddField("客户类型", this.txtCustomerType);
            this.AddField("折扣", this.txtDiscount);
            this.AddField("备注", this.txtNote);
            this.winGridViewPager1.DisplayColumns = "CustomerType,Discount,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("CustomerType", "客户类型");
            this.winGridViewPager1.AddColumnAlias("Discount", "折扣");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmCustomerType";
            this.Text = "客户类型";
        }

        protected override CustomerTypeInfo NewRecord()
        {
            // New types start at 1, which is full price and lies inside the box's 0.01–1 range.
            return new CustomerTypeInfo { Discount = 1.0 };
        }

        protected override void ShowFields(CustomerTypeInfo info)
        {
            this.txtCustomerType.Text = info.CustomerType;
            SetValue(this.txtDiscount, info.Discount);
            this.txtNote.Text = info.Note;
        }

        protected override bool ReadFields(CustomerTypeInfo info)
        {
            // A blank type name stops the save before info is touched.
            if (this.txtCustomerType.Text.Trim().Length == 0)
            {
                MessageUtil.ShowTips("请输入客户类型");
                this.txtCustomerType.Focus();
                return false;
            }
            info.CustomerType = this.txtCustomerType.Text.Trim();
            // The NumericUpDown holds a decimal, but the record keeps a double.
            info.Discount = (double)ValueOf(this.txtDiscount);
            info.Note = this.txtNote.Text;
            return true;
        }
    }
}
