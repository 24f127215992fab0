namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 导入客户
    /// </summary>
    public class FrmImportCustomerData : BaseForm
    {
        public FrmImportCustomerData()
        {
            this.Text = "导入客户";
        }
    }
}
