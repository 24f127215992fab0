namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 客户送水提醒
    /// </summary>
    public class FrmCustomerAlarm : BaseForm
    {
        public FrmCustomerAlarm()
        {
            this.Text = "客户送水提醒";
        }
    }
}
