namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 产品管理
    /// </summary>
    public class FrmProduct : BaseForm
    {
        public FrmProduct()
        {
            this.Text = "产品管理";
        }
    }
}
