/*
 * Shows the current shop's orders in a paged grid and lets the user filter, add, edit, delete,
 * dispatch and confirm them. BindData is the main path: it reads the search controls into a
 * SearchCondition, strips the "Where" text from the built SQL, and passes that predicate with the
 * pager's PagerInfo to the order business object before binding the result. The status buttons and
 * most context-menu items instead set the grid source from fixed status or date queries. Load must
 * fill both combo boxes before the first BindData, and permission checks decide which actions are
 * enabled or attached. After each binding, dataGridView1_DataBindingComplete paints the row
 * colours.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;
using MELNEMEX.Pager.Entity;
using MELNEMEX.Pager.WinControl;

namespace MELNEMEX.OrderWater.ServerSide
{
    public partial class FrmOrder : BaseForm
    {
        public FrmOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. The date pickers start disabled to match the unchecked
        /// chkUseDate, and both combo boxes are filled before BindData reads them. The pager event
        /// handlers are attached only after the first bind.
        /// </summary>
        private void FrmOrder_Load(object sender, EventArgs e)
        {
            this.EnableDate(false);

            InitOrderStatus();
            InitPaymentType();
            BindData();
            winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            winGridViewPager1.OnPageChanged += winGridViewPager1_OnPageChanged;
            winGridViewPager1.OnStartExport += winGridViewPager1_OnStartExport;
            winGridViewPager1.OnRefresh += winGridViewPager1_OnRefresh;
            winGridViewPager1.OnEditSelected += winGridViewPager1_OnEditSelected;
            winGridViewPager1.OnAddNew += winGridViewPager1_OnAddNew;
            // Without the Order/Delete right the delete handler is never attached, so this form
            // deletes no orders for that user.
            if (Portal.gc.HasFunction("Order/Delete"))
            {
                winGridViewPager1.OnDeleteSelected += winGridViewPager1_OnDeleteSelected;
            }
            winGridViewPager1.AppendedMenu = this.contextMenuStrip1;

            // Dispatch and reply confirmation both need the Order/Modify right. Adding and month
            // checkout each have their own right.
            this.btnAddNew.Enabled = Portal.gc.HasFunction("Order/Add");
            this.btnMonthCheckOut.Enabled = Portal.gc.HasFunction("Order/MonthCheck");
            this.menu_DealOrder.Enabled = Portal.gc.HasFunction("Order/Modify");
            this.menu_ConfirmOrder.Enabled= Portal.gc.HasFunction("Order/Modify");
        }
        /// <summary>
        /// Reruns the search with whatever filters are still set in the controls.
        /// </summary>
        public override void RefreshForm()
        {
            BindData();
        }
        /// <summary>
        /// Clearing first keeps repeated calls from duplicating entries. The list is an "所有" entry
        /// with an empty value, followed by one entry per OrderStatus name in the order
        /// Enum.GetNames returns them.
        /// </summary>
        private void InitOrderStatus()
        {
            this.cmbOrderStatus.Items.Clear();
            this.cmbOrderStatus.Items.Add(new CListItem("所有", ""));
            Type t = typeof(OrderStatus);
            foreach (string s in Enum.GetNames(t))
            {
               this.cmbOrderStatus.Items.Add(new CListItem(s)); ;
            }
        }
        /// <summary>
        /// Same pattern as InitOrderStatus, applied to PaymentType.
        /// </summary>
        private void InitPaymentType()
        {
            this.cmbPaymentType.Items.Clear();
            this.cmbPaymentType.Items.Add(new CListItem("所有", ""));
            Type t = typeof(PaymentType);
            foreach (string s in Enum.GetNames(t))
            {
                this.cmbPaymentType.Items.Add(new CListItem(s)); ;
            }
        }
        void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            BindData();
        }
        void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            // The user must confirm first. Declining leaves every row in place.
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
                return;
            }
            var dataGridView = sender as DataGridView;
            if (dataGridView != null)
            {
                // Each selected row is deleted by its OrderNumber cell, one call per row. The grid
                // is rebound once, after the loop.
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                   BLLFactory<Order>.Instance.DeleteOrder(row.Cells["OrderNumber"].Value.ToString());
                }
                BindData();
            }
        }

        /// <summary>
        /// Only the first selected row is edited, because the loop breaks after one dialog. The
        /// grid is rebound only when that dialog returns OK.
        /// </summary>
        void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            var dataGridView = sender as DataGridView;
            if (dataGridView != null)
            {
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    FrmEditOrder frm = new FrmEditOrder();
                    frm.ID = row.Cells["ID"].Value.ToString();
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        BindData();
                    }
                    break;
                }
            }
        }
        void winGridViewPager1_OnAddNew(object sender, EventArgs e)
        {
            // Sends the pager's add request through the button handler, so the unregistered-copy
            // order limit applies here too.
            btnAddNew_Click(null, null);
        }
        void winGridViewPager1_OnStartExport(object sender, EventArgs e)
        {
            // Export loads every order as a single page: page index 1 with a page size of
            // int.MaxValue. The first table of that DataSet becomes AllToExport. No search filter
            // is applied.
            PagerInfo info = new PagerInfo();
            info.CurrenetPageIndex = 1;
            info.PageSize = int.MaxValue;
            this.winGridViewPager1.AllToExport = BLLFactory<Order>.Instance.GetAllToDataSet(info).Tables[0];
        }

        void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            // A page change reruns the full search, so the new page keeps the current filters.
            BindData();
        }

        private void BindData()
        {
            // DisplayColumns picks which OrderInfo properties are shown. The aliases supply the
            // Chinese headers, including some for columns not in that list.
            this.winGridViewPager1.DisplayColumns = "OrderNumber,CustomerNumber,CustomerName,Yinshou,Shishou,Operator,OrderDate,RequiredDate,DeliverMan,DeliverDateStart,DeliverDateEnd,PaymentType,OrderStatus,ShipRegion,ShipAddress,ShipTelephone,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("OrderNumber", "订单编号");
            this.winGridViewPager1.AddColumnAlias("Customer_ID", "客户ID");
            this.winGridViewPager1.AddColumnAlias("CustomerNumber", "客户编号");
            this.winGridViewPager1.AddColumnAlias("CustomerName", "客户名称");
            this.winGridViewPager1.AddColumnAlias("Yinshou", "应收金额");
            this.winGridViewPager1.AddColumnAlias("Shishou", "实收金额");
            this.winGridViewPager1.AddColumnAlias("Operator", "操作人");
            this.winGridViewPager1.AddColumnAlias("OrderDate", "订单日期");
            this.winGridViewPager1.AddColumnAlias("RequiredDate", "要求到货日期");
            this.winGridViewPager1.AddColumnAlias("DeliverMan", "送货人");
            this.winGridViewPager1.AddColumnAlias("DeliverDateStart", "送货出发时间");
            this.winGridViewPager1.AddColumnAlias("DeliverDateEnd", "回单确认日期");
            this.winGridViewPager1.AddColumnAlias("PaymentType", "支付方式");
            this.winGridViewPager1.AddColumnAlias("OrderStatus", "订单状态");
            this.winGridViewPager1.AddColumnAlias("ShipRegion", "送货地区");
            this.winGridViewPager1.AddColumnAlias("ShipAddress", "送货地址");
            this.winGridViewPager1.AddColumnAlias("ShipTelephone", "送货电话");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            SearchCondition sc = new SearchCondition();
            // Name, customer number and order number are matched with Like against the box text.
            // Shop_ID must equal the current shop, so only that shop's orders are listed.
            sc.AddCondition("CustomerName", txtName.Text, SqlOperator.Like)
                .AddCondition("CustomerNumber", this.txtCustomerNumber.Text, SqlOperator.Like)
                .AddCondition("OrderNumber", this.txtOrderNumber.Text, SqlOperator.Like)
                .AddCondition("Shop_ID", Portal.gc.CurrentShop.ID, SqlOperator.Equal);
            // When nothing is selected, SelectedItem is not a CListItem and no status filter is
            // added. The payment type check below works the same way.
            CListItem item = cmbOrderStatus.SelectedItem as CListItem;
            if (item != null)
            {
                sc.AddCondition("OrderStatus", item.Value, SqlOperator.Like, true);
            }
            item = cmbPaymentType.SelectedItem as CListItem;
            if (item != null)
            {
                sc.AddCondition("PaymentType", item.Value, SqlOperator.Like, true);
            }
            if (chkUseDate.Checked)
            {
                // Both picked days are fully included. The lower bound is the start date and the
                // upper bound is the day after the end date, compared with LessThan. Picking day N
                // in both pickers gives OrderDate >= N and < N+1, which covers all of day N.
                sc.AddCondition("OrderDate", dateTimePicker1.Value.ToString("yyyy-MM-dd"), SqlOperator.MoreThanOrEqual, true).AddCondition("OrderDate", dateTimePicker2.Value.AddDays(1).ToString("yyyy-MM-dd"), SqlOperator.LessThan, true);
            }
            // Find takes only the bare predicate, so the "Where" text produced by
            // BuildConditionSql is removed.
            string sql = sc.BuildConditionSql().Replace("Where", "");
            List<OrderInfo> orderInfoList = BLLFactory<Order>.Instance.Find(sql, this.winGridViewPager1.PagerInfo);
            SortableBindingList<OrderInfo> sortableBindingList = new SortableBindingList<OrderInfo>(orderInfoList);
            this.winGridViewPager1.DataSource = sortableBindingList;
            this.winGridViewPager1.dataGridView1.Refresh();
            // Detaching before attaching keeps exactly one DataBindingComplete subscription
            // however often BindData runs. Removing a handler that was never added does nothing.
            this.winGridViewPager1.dataGridView1.DataBindingComplete -= dataGridView1_DataBindingComplete;
            this.winGridViewPager1.dataGridView1.DataBindingComplete += dataGridView1_DataBindingComplete;
        }
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            // The delivery-person colour table is rebuilt from storage on every binding. When two
            // records share a name, the first record's colour wins because later ones are skipped.
            List<DeliverManInfo> list = BLLFactory<DeliverMan>.Instance.GetAll();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (var item in list)
            {
                if (!dict.ContainsKey(item.Name))
                {
                    dict.Add(item.Name, item.DisplayColor);
                }
            }

            for (int i = 0; i < winGridViewPager1.dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = winGridViewPager1.dataGridView1.Rows[i];
                // With chkDeliverColor checked, a row takes its DeliverMan's colour only when the
                // name is non-empty and found in the table. Other rows keep their current style.
                if (chkDeliverColor.Checked)
                {
                    string deliverName = row.Cells["DeliverMan"].Value.ToString();
                    if (!string.IsNullOrEmpty(deliverName) && dict.ContainsKey(deliverName))
                    {
                        string colorName = dict[deliverName];
                        row.DefaultCellStyle.BackColor = Portal.gc.GetColor(colorName); 
                    }
                }
                else
                {
                    row = winGridViewPager1.dataGridView1.Rows[i];
                    // Otherwise rows with an odd index are shaded Gainsboro. Rows 1, 3 and 5 get
                    // the colour; rows 0, 2 and 4 stay unchanged.
                    if (i % 2 != 0)
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
                    }
                }
            }
        }
        private void EnableDate(bool enable)
        {
            this.dateTimePicker1.Enabled = enable;
            this.dateTimePicker2.Enabled = enable;
        }

        private void chkUseDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are enabled only while the box is checked, which is the same case in
            // which BindData applies the date range.
            this.EnableDate(chkUseDate.Checked);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // An unregistered copy may keep adding orders while the total is 50 or less. With 50
            // orders the check passes and order 51 can still be created; with 51 or more the
            // editor is refused.
            if (!Portal.gc.bRegisted)
            {
                int count= BLLFactory<Order>.Instance.GetRecordCount();
                if (count > 50)
                {
                    MessageUtil.ShowWarning("您好，未注册版本订单数量有限制，请注册后再继续使用");
                    return;
                }
            }
            FrmEditOrder frmEditOrder = new FrmEditOrder();
            // The editor is shown modelessly, so this grid is not rebound when it closes.
            frmEditOrder.Show();
        }
        /// <summary>
        /// 今天的订单
        /// </summary>
        private void menu_TodayOrder_Click(object sender, EventArgs e)
        {
            // Today is the half-open range from today's date to tomorrow's, compared with >= and
            // <. This query filters on OrderDate alone, and the list is bound directly.
            string start = DateTime.Now.ToString("yyyy-MM-dd");
            string end = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            SearchCondition sc = new SearchCondition();
            sc.AddCondition("OrderDate", start, SqlOperator.MoreThanOrEqual, true).AddCondition("OrderDate", end, SqlOperator.LessThan, true);
            string sql = sc.BuildConditionSql().Replace("Where", "");
            this.winGridViewPager1.DataSource = BLLFactory<Order>.Instance.Find(sql, this.winGridViewPager1.PagerInfo);
        }
        /// <summary>
        /// 今天发货的已完成订单
        /// </summary>
        private void menu_TodayOrderSended_Click(object sender, EventArgs e)
        {
            // Uses the same one-day window as menu_TodayOrder, applied to DeliverDateStart.
            string start = DateTime.Now.ToString("yyyy-MM-dd");
            string end = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            SearchCondition sc = new SearchCondition();
            sc.AddCondition("DeliverDateStart", start, SqlOperator.MoreThanOrEqual, true).AddCondition("DeliverDateStart", end, SqlOperator.LessThan, true);
            // Completed-today requires a delivery person, a start of delivery today and the 执行完毕
            // status.
            sc.AddCondition("DeliverMan", "", SqlOperator.NotEqual, false).AddCondition("OrderStatus", OrderStatus.执行完毕.ToString(), SqlOperator.Like, true);
            string sql = sc.BuildConditionSql().Replace("Where", "");
            List<OrderInfo> orderInfoList = BLLFactory<Order>.Instance.Find(sql, this.winGridViewPager1.PagerInfo);
            SortableBindingList<OrderInfo> sortableBindingList = new SortableBindingList<OrderInfo>(orderInfoList);
            this.winGridViewPager1.DataSource = sortableBindingList;
        }
        /// <summary>
        /// 所有订单记录
        /// </summary>
        private void menu_AllOrder_Click(object sender, EventArgs e)
        {
            // " 1= 1" holds for every row, so Find returns all orders, limited only by the pager's
            // current page.
            string str = " 1= 1";
            this.winGridViewPager1.DataSource = BLLFactory<Order>.Instance.Find(str, this.winGridViewPager1.PagerInfo);
        }
        /// <summary>
        /// 已完成订单
        /// </summary>
        private void btnOrderSended_Click(object sender, EventArgs e)
        {
            SearchCondition sc = new SearchCondition();
            // A completed order needs a non-empty DeliverMan and the 执行完毕 status.
            sc.AddCondition("DeliverMan", "", SqlOperator.NotEqual, false).AddCondition("OrderStatus", OrderStatus.执行完毕.ToString(), SqlOperator.Like, true);
            string sql = sc.BuildConditionSql().Replace("Where", "");
            this.winGridViewPager1.DataSource = BLLFactory<Order>.Instance.Find(sql, this.winGridViewPager1.PagerInfo);
        }
        /// <summary>
        ///未发货订单
        /// </summary>
        private void btnOrderToSend_Click(object sender, EventArgs e)
        {
            SearchCondition sc = new SearchCondition();
            // An order not yet shipped is one in 执行中. No delivery-person condition is added.
            sc.AddCondition("OrderStatus", OrderStatus.执行中.ToString(), SqlOperator.Like, true);
            string sql = sc.BuildConditionSql().Replace("Where", "");
            this.winGridViewPager1.DataSource = BLLFactory<Order>.Instance.Find(sql, this.winGridViewPager1.PagerInfo);
        }
        /// <summary>
        ///发货中
        /// </summary>
        private void btnOrderSending_Click(object sender, EventArgs e)
        {
            SearchCondition sc = new SearchCondition();
            // An order being shipped needs a delivery person and the 发货中 status.
            sc.AddCondition("DeliverMan", "", SqlOperator.NotEqual, false).AddCondition("OrderStatus", OrderStatus.发货中.ToString(), SqlOperator.Like, true);
            string sql = sc.BuildConditionSql().Replace("Where", "");
            this.winGridViewPager1.DataSource = BLLFactory<Order>.Instance.Find(sql, this.winGridViewPager1.PagerInfo);
        }
        /// <summary>
        /// 已取消订单
        /// </summary>
        private void btnOrderCanceled_Click(object sender, EventArgs e)
        {
            SearchCondition sc = new SearchCondition();
            // Canceled orders are matched on the 已取消 status alone.
            sc.AddCondition("OrderStatus", OrderStatus.已取消.ToString(), SqlOperator.Like, true);
            string sql = sc.BuildConditionSql().Replace("Where", "");
            this.winGridViewPager1.DataSource = BLLFactory<Order>.Instance.Find(sql, this.winGridViewPager1.PagerInfo);
        }
        /// <summary>
        /// 已完成订单
        /// </summary>
        private void menu_Sended_Click(object sender, EventArgs e)
        {
            // The menu items reuse the button handlers, which ignore their arguments, so null is
            // passed.
            btnOrderSended_Click(null, null);
        }
        /// <summary>
        /// 未发货订单
        /// </summary>
        private void menu_ToSend_Click(object sender, EventArgs e)
        {
            btnOrderToSend_Click(null, null);
        }
        /// <summary>
        /// 发货中订单
        /// </summary>
        private void menu_Sending_Click(object sender, EventArgs e)
        {
            btnOrderSending_Click(null, null);
        }
        private void menu_Canceled_Click(object sender, EventArgs e)
        {
            btnOrderCanceled_Click(null, null);
        }
        private void menu_DealOrder_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used. With no selection the item does nothing.
            if (winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                string orderNumber = winGridViewPager1.dataGridView1.SelectedRows[0].Cells["OrderNumber"].Value.ToString();
                OrderInfo model = BLLFactory<Order>.Instance.GetOrderByNumber(orderNumber);
                // The status is read again from storage instead of from the grid row, so a stale
                // row cannot dispatch an order. Only 执行中 orders may be dispatched.
                if (model.OrderStatus != OrderStatus.执行中)
                {
                    MessageUtil.ShowTips("订单已经处理，不能执行此操作");
                    return;
                }
                FrmDealOrder frm = new FrmDealOrder();
                frm.OrderNumber = orderNumber;
                frm.ShowDialog();
                // The grid is rebound after the dialog closes, whatever it returned, so changes
                // made in the dialog show up.
                BindData();
            }
        }
        /// <summary>
        /// 回单确认
        /// </summary>
        private void menu_ConfirmOrder_Click(object sender, EventArgs e)
        {
            if (winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                // As in menu_DealOrder, the first selected row's OrderNumber drives the lookup.
                string orderNumber = winGridViewPager1.dataGridView1.SelectedRows[0].Cells["OrderNumber"].Value.ToString();

                OrderInfo model = BLLFactory<Order>.Instance.GetOrderByNumber(orderNumber);
                // Confirmation is refused for 执行中 orders. 已取消 and 执行完毕 orders need a
                // second yes before they are handled again. 发货中 orders go straight to the
                // dialog.
                if (model.OrderStatus == OrderStatus.执行中)
                {
                    MessageUtil.ShowTips("订单还未发货，不能执行此操作");
                    return;
                }
                else if (model.OrderStatus == OrderStatus.已取消 || model.OrderStatus == OrderStatus.执行完毕)
                {
                    if (MessageUtil.ShowYesNoAndWarning(string.Format("订单已经处理过，您是否重新处理该订单？")) == DialogResult.No)
                    {
                        return;
                    }
                }

                FrmConfirmOrder frm = new FrmConfirmOrder();
                frm.OrderNumber = orderNumber;
                frm.ShowDialog();
                // The grid is rebound after the dialog, whatever its result.
                BindData();
            }
        }

        private void SearchControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in any search field runs the search. Other keys are ignored.
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(null, null);
            }
        }

        private void btnMonthCheckOut_Click(object sender, EventArgs e)
        {
            // The button is set invisible in the designer and is enabled only with the
            // Order/MonthCheck right. The grid is not rebound afterwards.
            FrmMonthCheckOut frm = new FrmMonthCheckOut();
            frm.ShowDialog();
        }

        private void chkDeliverColor_CheckedChanged(object sender, EventArgs e)
        {
            // Rebinding raises DataBindingComplete, which repaints the rows in the newly chosen
            // style.
            this.BindData();
        }

        private void cmbOrderStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing either filter combo reruns the search at once.
            btnSearch_Click(null, null);
        }

        private void cmbPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSearch_Click(null, null);
        }
    }
}
