namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 回款登记
    /// </summary>
    public class FrmBizIncome : BaseForm
    {
        public FrmBizIncome()
        {
            this.Text = "回款登记";
        }
    }
}
