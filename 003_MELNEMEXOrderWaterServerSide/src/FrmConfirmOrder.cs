/*
 * Confirms delivery of one water order, or cancels it. On load it fills the delivery-man and
 * payment-type lists and reads the order by OrderNumber. It also sums bottled-water quantities
 * into shouldReturnTong and shows the customer's trade balances. The barrel radio buttons and
 * txtTong all feed CaclulateOwnTong, which keeps OwnTong (barrels kept this time) current. The OK
 * button adjusts the customer's trade record according to the payment type, records OwnTong as
 * barrel debt and marks the order finished. The cancel button marks the order cancelled and puts
 * each detail quantity back into the current shop's stock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Contract;

namespace MELNEMEX.OrderWater.ServerSide
{
    public partial class FrmConfirmOrder : BaseForm
    {
        /// <summary>
        /// Public so the opener can set it before Load. Load and both buttons look up the order by
        /// this value.
        /// </summary>
        public string OrderNumber = string.Empty;
        /// <summary>
        /// Filled only in load. The 回票 and 欠票 branches pass it as the ticket count, and the 返桶
        /// choice subtracts the returned count from it.
        /// </summary>
        private int shouldReturnTong = 0;
        /// <summary>
        /// Recomputed by CaclulateOwnTong and passed to AddDebtGood on OK. It can go negative: with
        /// 3 barrels due and 5 typed under 返桶, it becomes -2.
        /// </summary>
        private int OwnTong = 0;
        /// <summary>
        /// Taken from the order in load. While it stays empty, InitTradeData leaves every balance
        /// field at its designer value.
        /// </summary>
        private string CustomerNumber = string.Empty;

        public FrmConfirmOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The three checks run in order, and the first failure shows a tip and returns before
        /// anything is saved. Each payment branch asks for confirmation, and answering No returns
        /// before any trade or order change. After a Yes, or an unmatched payment text, barrel debt
        /// is recorded and then the order is updated.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbDeliverMan.Text.Length <= 0)
            {
                ///送货人不能为空
                MessageUtil.ShowTips("送货人不能为空");
                cmbDeliverMan.Focus();
                return;
            }

            if (dtpConfirmTime.Text.Length <= 0)
            {
                ///回单时间不能为空
                MessageUtil.ShowTips("回单时间不能为空");
                dtpSendTime.Focus();
                return;
            }

            if (cmbPaymentType.Text.Length <= 0)
            {
                ///支付方式不能为空
                MessageUtil.ShowTips("支付方式不能为空");
                cmbPaymentType.Focus();
                return;
            }

            // The customer is looked up by number within the current shop. Single quotes in the
            // number are doubled so it fits inside the quoted literal, and a null number becomes
            // empty.
            string sql = string.Format("Number ='{0}' and Shop_ID ='{1}' ", (CustomerNumber ?? string.Empty).Replace("'", "''"), Portal.gc.CurrentShop.ID);
            CustomerInfo customer = BLLFactory<Customer>.Instance.FindSingle(sql);
            string message = string.Empty;
            ///根据付款方式来修改客户的财务信息,4种情况
            switch (cmbPaymentType.Text)
            {
                // Deducts shouldReturnTong tickets from the customer's remaining water tickets.
                case "回票":
                    {
                        message = string.Format("客户剩余水票将减少 {0} 张, 本次欠桶 {1} 个\r\n您是否继续？", shouldReturnTong, OwnTong);
                        if (MessageUtil.ShowYesNoAndTips(message) == DialogResult.Yes)
                        {
                            BLLFactory<CustomerTrade>.Instance.ReturnTickets(customer, shouldReturnTong);
                        }
                        else
                        {
                            return;
                        }
                        break;
                    }
                // Adds shouldReturnTong tickets to the customer's ticket debt instead of deducting
                // them.
                case "欠票":
                    {
                        message = string.Format("客户欠票数量将增加 {0} 张, 本次欠桶 {1} 个\r\n您是否继续？", shouldReturnTong, OwnTong);
                        if (MessageUtil.ShowYesNoAndTips(message) == DialogResult.Yes)
                        {
                            BLLFactory<CustomerTrade>.Instance.AddDebtTickets(customer, shouldReturnTong);
                        }
                        else
                        {
                            return;
                        }
                        break;
                    }
                // Compares the amount due with the remaining prepayment. With 30.00 due and 20.00
                // left, the prompt shows 10.00 of added debt, but UsePayMoney is still given the
                // full 30.00. Both values are read back from text that load formatted with "f2".
                case "预收款":
                    {
                        decimal order = Convert.ToDecimal( txtYinshouMoney.Text );
                        decimal left = Convert.ToDecimal(txtLeftMoney.Text);
                        if (order <= left)
                        {
                            message = string.Format("客户预收款将减少 {0} 元, 本次欠桶 {1} 个\r\n您是否继续？", order, OwnTong);
                        }
                        else
                        {
                            message = string.Format("由于预收款不够支付，将追加记录客户欠款 {0} 元, 本次欠桶 {1} 个\r\n您是否继续？", order - left, OwnTong);
                        }
                      
                        if (MessageUtil.ShowYesNoAndTips(message) == DialogResult.Yes)
                        {
                            BLLFactory<CustomerTrade>.Instance.UsePayMoney(customer, order);
                        }
                        else
                        {
                            return;
                        }
                        break;
                    }
                // Cash and signed-bill payments only ask for confirmation. The customer's trade
                // record is not touched here.
                case "现金":
                case "签单":
                    {
                        message = string.Format("您选择了{0}方式收取费用, 本次欠桶 {1} 个\r\n您是否继续？", this.cmbPaymentType.Text, OwnTong);
                        if (MessageUtil.ShowYesNoAndTips(message) == DialogResult.Yes)
                        {
                        }
                        else
                        {
                            return;
                        }
                        break;
                    }
                // Monthly settlement also only asks for confirmation, with no trade change.
                case "月结":
                    {
                        message = string.Format("您选择了月结方式，费用将集中清算, 本次欠桶 {0} 个\r\n您是否继续？", OwnTong);
                        if (MessageUtil.ShowYesNoAndTips(message) == DialogResult.Yes)
                        {
                            
                        }
                        else
                        {
                            return;
                        }
                        break;
                    }
                // Any other payment text skips the prompt and goes straight to the barrel-debt and
                // order-update steps.
                default:
                    break;
            }

            ///欠桶处理
            BLLFactory<CustomerTrade>.Instance.AddDebtGood(customer, OwnTong);

            ///修改订单信息为已发货，并记录回单信息

            OrderInfo order1 = BLLFactory<Order>.Instance.GetOrderByNumber(OrderNumber);
            // The order is updated and the dialog closed only when it is found. Otherwise the form
            // stays open.
            if (order1 != null)
            {
                // Parsed from the combo text. It round-trips because InitPaymentType fills the
                // combo with the enum names.
                order1.PaymentType =  ConvertStringToEnum(cmbPaymentType.Text);
                order1.OrderStatus = OrderStatus.执行完毕;
                order1.DeliverDateEnd = dtpConfirmTime.Value;
                // The new note is appended after a space, so the earlier note text is kept.
                order1.Note = order1.Note + " " + txtNote.Text;
                order1.LastUpdated = DateTime.Now;
                BLLFactory<Order>.Instance.Update(order1, order1.ID);
                MessageUtil.ShowTips("发货回单确认成功");
                // Setting DialogResult closes a modally shown form and returns OK to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Enum.Parse matches member names exactly. Any exception, such as an unknown or empty
        /// name, leaves the result as 其他.
        /// </summary>
        private PaymentType ConvertStringToEnum(string strPayment)
        {
            PaymentType status = PaymentType.其他;
            try
            {
              status = (PaymentType)Enum.Parse(typeof(PaymentType), strPayment);
            }
            catch
            {
            }
            return status;
        }

        /// <summary>
        /// Only the confirm time is checked here. Cancelling changes no customer trade data; it
        /// only changes the order status and the stock.
        /// </summary>
        private void btnCancelOrder_Click(object sender, EventArgs e)
        {
            if (dtpConfirmTime.Text.Length <= 0)
            {
                ///回单时间不能为空
                MessageUtil.ShowTips("回单时间不能为空");
                dtpSendTime.Focus();
                return;
            }

            if (MessageUtil.ShowYesNoAndWarning("您确定取消该订单么？\r\n选择 \"是\" 将产品将返回库存") == DialogResult.Yes)
            {
                OrderInfo order = BLLFactory<Order>.Instance.GetOrderByNumber(OrderNumber);
                if (order != null)
                {
                    order.OrderStatus = OrderStatus.已取消;
                    order.DeliverDateEnd = dtpConfirmTime.Value;
                    order.Note = order.Note + " " + txtNote.Text;
                    BLLFactory<Order>.Instance.Update(order, order.ID);
                    // Details are read after the status update. Each line is returned on its own,
                    // so a product that appears on two lines is returned twice, once per line.
                    List<OrderDetailInfo> Details = BLLFactory<MELNEMEX.OrderWater.Business.Order>.Instance.GetOrderDetail(order.OrderNumber);
                    foreach( OrderDetailInfo Detail in Details)
                    {
                        BLLFactory<Stock>.Instance.BringBackToStock(Detail.Product_ID, Detail.Quantity, Portal.gc.CurrentShop.ID);
                    }
                    MessageUtil.ShowTips("订单取消成功, 且货物已返回库存");
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// The combo items are exactly the PaymentType names. Load's FindStringExact and
        /// ConvertStringToEnum both rely on this.
        /// </summary>
        private void InitPaymentType()
        {
            cmbPaymentType.Items.Clear();
            Type myType = typeof(PaymentType);
            foreach (string s in Enum.GetNames(myType))
            {
                cmbPaymentType.Items.Add(s);
            }
        }

        /// <summary>
        /// Lists every delivery man's name, then a fixed self-pickup entry last. The combo is
        /// disabled in the designer, so load's selection is what OK checks.
        /// </summary>
        private void InitDeliverMan()
        {
            List<DeliverManInfo> dms =  BLLFactory<MELNEMEX.OrderWater.Business.DeliverMan>.Instance.GetAll();
            cmbDeliverMan.Items.Clear();
            foreach (var l in dms)
            {
                cmbDeliverMan.Items.Add(l.Name);
            }
            cmbDeliverMan.Items.Add("客户自提");
        }

        /// <summary>
        /// Both buttons are enabled only when the user has the Order/Modify function. The lists are
        /// filled before FindStringExact is used. A name that isn't found gives index -1, which
        /// clears the selection, so OK then stops at the empty-text check.
        /// </summary>
        private void FrmConfirmOrder_Load(object sender, EventArgs e)
        {
            btnOK.Enabled = Portal.gc.HasFunction("Order/Modify");
            btnCancelOrder.Enabled = Portal.gc.HasFunction("Order/Modify");
            InitDeliverMan();
            InitPaymentType();

            lblOrderNumber.Text = OrderNumber;

            OrderInfo order = BLLFactory<MELNEMEX.OrderWater.Business.Order>.Instance.GetOrderByNumber(OrderNumber);
            if (order != null)
            {
                int idx = cmbDeliverMan.FindStringExact(order.DeliverMan);
                cmbDeliverMan.SelectedIndex = idx;

                dtpSendTime.Value = order.DeliverDateStart;

                idx = cmbPaymentType.FindStringExact( order.PaymentType.ToString());
                cmbPaymentType.SelectedIndex = idx;

                ///如果是未发货的订单，默认为 现金支付
                if (order.OrderStatus == OrderStatus.执行中)
                {
                    idx = cmbPaymentType.FindStringExact(PaymentType.现金.ToString());
                    cmbPaymentType.SelectedIndex = idx;
                }

                lblOrderStatus.Text = order.OrderStatus.ToString();

                dtpConfirmTime.Value = DateTime.Now;

                ///计算产品桶数，以确定客户应还桶数
                List<OrderDetailInfo> details = BLLFactory<MELNEMEX.OrderWater.Business.Order>.Instance.GetOrderDetail(order.OrderNumber);
                foreach (OrderDetailInfo d in details)
                {
                    // Each detail line of bottled water adds its Quantity; this count is both the
                    // barrels due back and the tickets charged.
                    if( d.ProductType == "桶装水")
                        shouldReturnTong += d.Quantity;
                }
                txtYinshouTicket.Text = shouldReturnTong.ToString();

                // Formatted with two decimals and parsed back by the 预收款 branch.
                txtYinshouMoney.Text = order.Yinshou.ToString("f2"); ///这里是应收的钱，不是仅是商品成本

                lblReturnTong.Text = string.Format("{0}个", shouldReturnTong);
                // Setting the text raises TextChanged and recomputes OwnTong. With 已回桶 checked,
                // OwnTong becomes 0 and the count box is hidden.
                txtTong.Text = shouldReturnTong.ToString();
                radNormalReturn.Checked = true;
                // Puts the customer name before the group's title.
                group_Trade.Text = string.Format("{0} {1}",order.CustomerName, group_Trade.Text);
                this.CustomerNumber = order.CustomerNumber;
                // Must run after CustomerNumber is set just above.
                InitTradeData();
            }
        }

        /// <summary>
        /// The count box is shown only for the two choices where the user types a barrel count.
        /// </summary>
        private void MakeControlVisible(bool visible)
        {
            txtTong.Visible = visible;
            lblTongUnit.Visible = visible;
        }

        /// <summary>
        /// Under 押桶, the typed count is owed. Under 返桶, 5 due with 3 typed leaves 2 owed. Under any
        /// other choice, nothing is owed and the box is hidden.
        /// </summary>
        private void CaclulateOwnTong()
        {
            // Writing "0" raises TextChanged, which runs this method again with "0" before the
            // check below. Text that is not yet a whole number (a lone "-") counts as 0.
            if (txtTong.Text.Length == 0)
                txtTong.Text = "0";
            if (txtTong.Text.Length > 0)
            {
                int val;
                // A failed parse leaves val at 0.
                int.TryParse(txtTong.Text, out val);
                if (radStay.Checked)
                {
                    MakeControlVisible(true);
                    OwnTong = val;
                    lblOwnTong.Text = string.Format("{0}个", OwnTong);
                }
                else if (radReturn.Checked)
                {
                    MakeControlVisible(true);
                    OwnTong = shouldReturnTong - val;
                    lblOwnTong.Text = string.Format("{0}个", OwnTong);
                }
                else
                {
                    MakeControlVisible(false);
                    lblOwnTong.Text = "0个";
                    OwnTong = 0;
                }
            }
        }

        /// <summary>
        /// Switching radio buttons raises CheckedChanged on both the old and the new button, so the
        /// recalculation runs twice. The second run gives the final result.
        /// </summary>
        private void radNormalReturn_CheckedChanged(object sender, EventArgs e)
        {
            CaclulateOwnTong();
        }

        private void radStay_CheckedChanged(object sender, EventArgs e)
        {
            CaclulateOwnTong();
        }

        private void radReturn_CheckedChanged(object sender, EventArgs e)
        {
            CaclulateOwnTong();
        }

        private void txtTong_TextChanged(object sender, EventArgs e)
        {
            CaclulateOwnTong();
        }

        /// <summary>
        /// Balances are filled only when a trade record exists, but the totals are filled either
        /// way. These fields are wired to txtTong_TextChanged, so each write also recomputes
        /// OwnTong.
        /// </summary>
        private void InitTradeData()
        {
            if (!String.IsNullOrEmpty(this.CustomerNumber))
            {
                CustomerTradeInfo custTrade = BLLFactory<CustomerTrade>.Instance.GetCustomerTrade(this.CustomerNumber, Portal.gc.CurrentShop.ID);
                if (custTrade != null)
                {
                    txtLeftMoney.Text = custTrade.PayMoney.ToString("f2");
                    txtDebtMoney.Text = custTrade.DebtMoney.ToString("f2");
                    txtDebtTicket.Text = custTrade.DebtTicket.ToString();
                    txtDebtTong.Text = custTrade.DebtGood.ToString();
                    txtLeftTickets.Text = custTrade.LeftTickets.ToString();
                    txtStayMoney.Text = custTrade.DepositMoney.ToString("f2");
                }
                txtTotalMoney.Text = BLLFactory<MELNEMEX.OrderWater.Business.Order>.Instance.GetOrderMoney(CustomerNumber, Portal.gc.CurrentShop.ID).ToString("f2");
                txtTotalQuantity.Text = BLLFactory<MELNEMEX.OrderWater.Business.Order>.Instance.GetOrderQuantiy(CustomerNumber, Portal.gc.CurrentShop.ID).ToString();
            }
        }

        /// <summary>
        /// Pressing Enter moves focus through a chain: confirm time, then payment type, then note.
        /// </summary>
        private void dtpConfirmTime_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbPaymentType.Focus();
            }
        }

        private void cmbPaymentType_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtNote.Focus();
            }
        }

        /// <summary>
        /// Enter in the note field runs the OK handler directly, with a null sender and null
        /// arguments.
        /// </summary>
        private void txtNote_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(null, null);
            }
        }

        /// <summary>
        /// Nothing happens when the selection changes; the chosen text is read only when OK is
        /// clicked.
        /// </summary>
        private void cmbPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


    }
}
