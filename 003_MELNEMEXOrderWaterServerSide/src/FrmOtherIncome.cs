namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 其他款项登记
    /// </summary>
    public class FrmOtherIncome : BaseForm
    {
        public System.Windows.Forms.ComboBox cmbOperateType = new System.Windows.Forms.ComboBox();

        public FrmOtherIncome()
        {
            this.Text = "其他款项登记";
        }

        public void BindData()
        {
        }
    }
}
