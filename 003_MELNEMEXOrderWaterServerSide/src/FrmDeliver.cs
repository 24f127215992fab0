namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 送货人员
    /// </summary>
    public class FrmDeliver : BaseForm
    {
        public FrmDeliver()
        {
            this.Text = "送货人员";
        }
    }
}
