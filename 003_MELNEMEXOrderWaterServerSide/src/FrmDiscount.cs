namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 数量折扣
    /// </summary>
    public class FrmDiscount : BaseForm
    {
        public FrmDiscount()
        {
            this.Text = "数量折扣";
        }
    }
}
