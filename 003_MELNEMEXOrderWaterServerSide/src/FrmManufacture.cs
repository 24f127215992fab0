namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 生产厂家
    /// </summary>
    public class FrmManufacture : BaseForm
    {
        public FrmManufacture()
        {
            this.Text = "生产厂家";
        }
    }
}
