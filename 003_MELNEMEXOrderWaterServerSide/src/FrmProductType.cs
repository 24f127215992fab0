namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 产品类型
    /// </summary>
    public class FrmProductType : BaseForm
    {
        public FrmProductType()
        {
            this.Text = "产品类型";
        }
    }
}
