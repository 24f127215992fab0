namespace MELNEMEX.OrderWater.ServerSide
{
    /// <summary>
    /// 水票管理
    /// </summary>
    public class FrmTicketHistory : BaseForm
    {
        public FrmTicketHistory()
        {
            this.Text = "水票管理";
        }
    }
}
