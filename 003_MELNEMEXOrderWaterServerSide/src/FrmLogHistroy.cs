namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 操作员登录记录
    /// </summary>
    public class FrmLogHistroy : BaseForm
    {
        public FrmLogHistroy()
        {
            this.Text = "操作员登录记录";
        }
    }
}
