namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 客户区域
    /// </summary>
    public class FrmCustomerArea : BaseForm
    {
        public FrmCustomerArea()
        {
            this.Text = "客户区域";
        }
    }
}
