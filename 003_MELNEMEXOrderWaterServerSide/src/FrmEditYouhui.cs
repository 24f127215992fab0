namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 套餐信息
    /// </summary>
    public class FrmEditYouhui : BaseForm
    {
        public string ID = string.Empty;

        public FrmEditYouhui()
        {
            this.Text = "套餐信息";
        }
    }
}
