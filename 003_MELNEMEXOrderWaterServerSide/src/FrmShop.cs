namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 商店信息
    /// </summary>
    public class FrmShop : BaseForm
    {
        public FrmShop()
        {
            this.Text = "商店信息";
        }
    }
}
