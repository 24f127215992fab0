namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 月结
    /// </summary>
    public class FrmMonthCheckOut : BaseForm
    {
        public FrmMonthCheckOut()
        {
            this.Text = "月结";
        }
    }
}
