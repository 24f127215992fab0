/*
 * Edits the customer delivery-reminder settings through the shared FrmBasicInfo form. It adds
 * three input fields and grid columns, then maps a CustomerAlarmInfo to and from the controls
 * through ShowFields and ReadFields.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Contract;

    /// <summary>
    /// 客户送水提醒: after how many days without delivery, or at how few tickets left, a customer
    /// is to be reminded.
    /// </summary>
    public class FrmCustomerAlarm : FrmBasicInfo<CustomerAlarmInfo>
    {
        internal NumericUpDown txtAlarmDays;
        internal NumericUpDown txtAlarmLeftTikets;
        internal TextBox txtNote;

        public FrmCustomerAlarm()
            : base(BLLFactory<CustomerAlarm>.Instance)
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtAlarmDays = new NumericUpDown();
            this.txtAlarmLeftTikets = new NumericUpDown();
            this.txtNote = new TextBox();
            this.txtAlarmDays.Maximum = 3650m;
            this.txtAlarmLeftTikets.Maximum = 100000m;
            this.AddField("提醒天数", this.txtAlarmDays);
            this.AddField("剩余水票", this.txtAlarmLeftTikets);
            this.AddField("备注", this.txtNote);
            this.winGridViewPager1.DisplayColumns = "AlarmDays,AlarmLeftTikets,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("AlarmDays", "提醒天数");
            this.winGridViewPager1.AddColumnAlias("AlarmLeftTikets", "剩余水票");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            base.Name = "FrmCustomerAlarm";
            this.Text = "客户送水提醒";
        }

        protected override void ShowFields(CustomerAlarmInfo info)
        {
            SetValue(this.txtAlarmDays, info.AlarmDays);
            SetValue(this.txtAlarmLeftTikets, info.AlarmLeftTikets);
            this.txtNote.Text = info.Note;
        }

        protected override bool ReadFields(CustomerAlarmInfo info)
        {
            // ReadFields runs no checks and returns true for any input.
            info.AlarmDays = (int)ValueOf(this.txtAlarmDays);
            info.AlarmLeftTikets = (int)ValueOf(this.txtAlarmLeftTikets);
            info.Note = this.txtNote.Text;
            return true;
        }
    }
}
