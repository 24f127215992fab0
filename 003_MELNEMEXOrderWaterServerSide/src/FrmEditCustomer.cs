namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 客户信息
    /// </summary>
    public class FrmEditCustomer : BaseForm
    {
        public string ID = string.Empty;

        public FrmEditCustomer()
        {
            this.Text = "客户信息";
        }
    }
}
