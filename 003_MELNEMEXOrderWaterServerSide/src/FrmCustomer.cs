namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 客户管理
    /// </summary>
    public class FrmCustomer : BaseForm
    {
        public FrmCustomer()
        {
            this.Text = "客户管理";
        }
    }
}
