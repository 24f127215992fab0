namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 送货记录
    /// </summary>
    public class FrmDeliving : BaseForm
    {
        public FrmDeliving()
        {
            this.Text = "送货记录";
        }
    }
}
