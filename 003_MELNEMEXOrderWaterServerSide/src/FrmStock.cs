namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 库存管理
    /// </summary>
    public class FrmStock : BaseForm
    {
        public FrmStock()
        {
            this.Text = "库存管理";
        }
    }
}
