namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 客户类型
    /// </summary>
    public class FrmCustomerType : BaseForm
    {
        public FrmCustomerType()
        {
            this.Text = "客户类型";
        }
    }
}
