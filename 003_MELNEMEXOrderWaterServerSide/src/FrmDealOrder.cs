namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 派送
    /// </summary>
    public class FrmDealOrder : BaseForm
    {
        public string OrderNumber = string.Empty;

        public FrmDealOrder()
        {
            this.Text = "派送";
        }
    }
}
