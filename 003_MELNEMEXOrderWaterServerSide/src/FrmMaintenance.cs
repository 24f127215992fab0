namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 维护记录
    /// </summary>
    public class FrmMaintenance : BaseForm
    {
        public System.Windows.Forms.ComboBox cmbOperateType = new System.Windows.Forms.ComboBox();

        public FrmMaintenance()
        {
            this.Text = "维护记录";
        }

        public void BindData()
        {
        }
    }
}
