namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 来电记录
    /// </summary>
    public class FrmComingCall : BaseForm
    {
        public FrmComingCall()
        {
            this.Text = "来电记录";
        }
    }
}
