/*
 * Runs the order-and-ticket dialog. One tab builds a new water order for a customer or shows an
 * existing one, and the other sells water tickets and pages through that customer's ticket
 * history. Callers set ID to view a stored order, or leave it empty and may set CustomerNumber to
 * start a new one; both must be set before the form loads, because the Load handler reads them.
 * Changing the customer number drives most of the form: it fills the customer and finance boxes,
 * rebinds the ticket history and, through EnableLastOrder, replaces the order lines. Lines being
 * built are kept both in OrderDetailDict and as rows of listView1, and the due amount is always
 * recomputed from the dictionary. Three registry values carry the last-order, dispatch-on-save and
 * print-on-save checkboxes over to the next time the form opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using MELNEMEX.OrderWater.Commons;
using MELNEMEX.OrderWater.Business;
using MELNEMEX.OrderWater.Contract;
using System.Data;
using MELNEMEX.Pager.Entity;
using System.Text;

namespace MELNEMEX.OrderWater.ServerSide
{
    public partial class FrmEditOrder : BaseForm
    {
        /// <summary>
        /// Order to view. Empty means a new order is being created, and SetControlEnable, the Load
        /// handler, btnSaveOrder_Click and btnCancel_Click all branch on that.
        /// </summary>
        public  string ID=string.Empty ;
        /// <summary>
        /// Customer number placed in cmbNumber when a new order opens; it is ignored when ID is
        /// set.
        /// </summary>
        public string CustomerNumber = string.Empty;
        /// <summary>
        /// ID of the customer last matched in cmbNumber_TextChanged, or empty when the number
        /// matches no customer. btnModifyTrade_Click opens the customer editor with it.
        /// </summary>
        string CustomerID = string.Empty;
        
        /// <summary>
        /// Lines of the order being built, keyed by each line's own GUID. The save path sends these
        /// values, not the list view rows, and CaculateSumMoney totals them.
        /// </summary>
        Dictionary<string,OrderDetailInfo> OrderDetailDict = new Dictionary<string,OrderDetailInfo>();
       

        public FrmEditOrder()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Index 1 is pageTicket, the second page added to tabControl1 in the designer.
        /// </summary>
        public void SwitchToTicket()
        {
            this.tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// cmbType is disabled in the designer. It is filled only so that the customer's type text
        /// can be shown, and that text is then passed to the customer-type discount lookups.
        /// </summary>
        void InitCustomerType()
        {
            cmbType.Items.Clear();

            List <CustomerTypeInfo > list=BLLFactory<CustomerType >.Instance.GetAll ();
            foreach (CustomerTypeInfo item in list)
            {
                cmbType.Items.Add(item.CustomerType);    
            }
        }

        /// <summary>
        /// Called at load and again after the new-customer dialog closes, so a newly created number
        /// can be picked straight away.
        /// </summary>
        void InitCustomerNumber()
        {
            cmbNumber.Items.Clear();
            List<string> list = BLLFactory<Customer>.Instance.GetAllCustomerNumber();
            foreach (string  item in list)
            {
                cmbNumber.Items.Add(item);
            }
        }

        /// <summary>
        /// Both tabs get the same type names, in the order GetAll returns them.
        /// </summary>
        void InitProductType()
        {
            cmbProductType.Items.Clear();
            cmbProductType_Ticket.Items.Clear();
            List<ProductTypeInfo > list = BLLFactory<ProductType>.Instance.GetAll();
            foreach (ProductTypeInfo  item in list)
            {
                cmbProductType.Items.Add(item.Name );
                cmbProductType_Ticket.Items.Add(item.Name);
            }
        }

        /// <summary>
        /// Reloads the product drop-downs of both tabs, so a type change on either tab also resets
        /// the other tab's product list. A tab whose type text is empty is skipped and keeps its
        /// old items.
        /// </summary>
        void InitProductList()
        {
            if (!string.IsNullOrEmpty(cmbProductType.Text))
            {
                cmbProductList.Items.Clear();
                cmbProductList.Table = BLLFactory<Product>.Instance.GetAllProductByType(cmbProductType.Text);
                cmbProductList.DisplayMember = "ProductName";
                // ColumnsToDisplay and ColumnNames are parallel arrays: the data column at each
                // position is shown under the header at the same position.
                cmbProductList.ColumnsToDisplay = new string[] { "ID", "ProductName", "Specification", "Model", "SalePrice", "Note" };
                cmbProductList.ColumnNames = new string[] { "ID", "产品名称", "规格", "型号", "零售价", "备注" };

                // The six column widths add up to this width: 30 + 120 + 80 + 80 + 80 + 50 = 440.
                cmbProductList.ListViewWidth = 440;
                cmbProductList.ListViewColumnWidths = new int[] { 30, 120, 80, 80, 80, 50 };
            }

            if (!string.IsNullOrEmpty(cmbProductType_Ticket.Text))
            {
                cmbProductList_Ticket.Items.Clear();
                cmbProductList_Ticket.Table = BLLFactory<Product>.Instance.GetAllProductByType(cmbProductType_Ticket.Text);
                cmbProductList_Ticket.DisplayMember = "ProductName";
                cmbProductList_Ticket.ColumnsToDisplay = new string[] { "ID", "ProductName", "Specification", "Model", "SalePrice", "Note" };
                cmbProductList_Ticket.ColumnNames = new string[] { "ID", "产品名称", "规格", "型号", "零售价", "备注" };

                cmbProductList_Ticket.ListViewWidth = 440;
                cmbProductList_Ticket.ListViewColumnWidths = new int[] { 30, 120, 80, 80, 80, 50 };
            }
        }

        /// <summary>
        /// Fills the read-only finance boxes for the given customer number in the current shop. An
        /// empty number leaves every box unchanged.
        /// </summary>
        void InitTradeData(string customerNumber)
        {
            if (!string.IsNullOrEmpty(customerNumber))
            {
                CustomerTradeInfo model= BLLFactory<CustomerTrade>.Instance.GetCustomerTrade(customerNumber,Portal .gc.CurrentShop.ID );
                // When no trade record is found, the six trade boxes keep whatever values the
                // previous customer left there. The two totals below are still refreshed.
                if (model != null)
                {
                    this.txtLeftMoney.Text = model.PayMoney.ToString("f2");
                    this.txtDebtMoney.Text = model.DebtMoney.ToString("f2");
                    this.txtDebtTicket.Text = model.DebtTicket.ToString();
                    this.txtDebtTong.Text = model.DebtGood.ToString();
                    this.txtLeftTickets.Text = model.LeftTickets.ToString();
                    this.txtStayMoney.Text = model.DepositMoney.ToString("f2");
                }

                // Order money and quantity totals come from separate queries, so they are updated
                // even when the customer has no trade record.
                this.txtTotalMoney.Text = BLLFactory<Order>.Instance.GetOrderMoney(customerNumber,Portal .gc.CurrentShop.ID ).ToString("f2");
                this.txtTotalQuantity.Text = BLLFactory<Order>.Instance.GetOrderQuantiy(customerNumber,Portal .gc.CurrentShop.ID ).ToString();
            }
        }

        /// <summary>
        /// Names are added as plain text. When an order is saved, the delivery man is stored as the
        /// combo's text, and when it is viewed, that text is matched back with FindStringExact.
        /// </summary>
        void InitDeliverMan()
        {
            List<DeliverManInfo> list=BLLFactory<DeliverMan>.Instance.GetAll();
            cmbDeliverMan.Items.Clear();
            foreach(DeliverManInfo item in list)
            {
                cmbDeliverMan.Items.Add(item.Name);
            }
            // This fixed self-pickup entry is always last, after the names from the delivery-man
            // list.
            cmbDeliverMan.Items.Add("客户自提");
        }

        /// <summary>
        /// Only a new order (empty ID) allows adding, deleting and saving lines or changing the
        /// customer. Some later assignments in the Load handler override this for btnBuy and
        /// btnSaveOrder.
        /// </summary>
        void SetControlEnable( )
        {
            bool enable = string.IsNullOrEmpty(ID);
            menu_Delete.Enabled = enable;
            this.btnBuy.Enabled = enable;
            this.btnSaveOrder.Enabled = enable;
            cmbNumber.Enabled = enable;
        }


        #region  定购
        /// <summary>
        /// The Init calls fill the drop-downs first, so that the view branch below can select a
        /// delivery man and set texts that match loaded items.
        /// </summary>
        private void FrmEditCustomer_Load(object sender, EventArgs e)
        {
            InitProductType();
            InitProductList();
            InitCustomerType();
            InitCustomerNumber();
            SetControlEnable();
            InitDeliverMan();

            // Each button is enabled only if the logged-in user has the named function.
            btnNewUser.Enabled = Portal.gc.HasFunction("Customer/Add");
            btnModifyTrade.Enabled = Portal.gc.HasFunction("Customer/Modify");

            if (!string.IsNullOrEmpty(ID))
            {
                chkUseLastOrder.Visible = false;
                this.Text = "查看 " + this.Text;
                #region 绑定数据
                // The ship fields and the due amount are assigned after cmbNumber.Text. That
                // assignment fires cmbNumber_TextChanged, which overwrites the ship fields with
                // the customer's defaults and, through EnableLastOrder, resets the list and the
                // due amount.
                OrderInfo model = BLLFactory<Order>.Instance.FindByID(ID);
                if (model != null)
                {
                    this.txtOrderNumber.Text = model.OrderNumber;
                    lblOperator.Text = model.Operator;
                    lblOrderDate.Text = model.OrderDate.ToString();
                    lblOrderStatus.Text = model.OrderStatus.ToString();
                    cmbNumber.Text = model.CustomerNumber;
                    txtShipAddress.Text = model.ShipAddress;
                    txtShipTelephone.Text = model.ShipTelephone;
                    this.txtYinshou.Text = model.Yinshou.ToString("f2");
                    this.dtpRequireDate.Value = model.RequiredDate;
                    this.txtOrderNote.Text = model.Note;
                    // FindStringExact returns -1 when the stored name is not in the list, and a
                    // SelectedIndex of -1 leaves no delivery man selected.
                    int index= this.cmbDeliverMan.FindStringExact(model.DeliverMan);
                    cmbDeliverMan.SelectedIndex = index;

                    // The stored lines are only displayed. They are not put into OrderDetailDict,
                    // and saving a viewed order sends only the order header.
                    List<OrderDetailInfo> list = BLLFactory<Order>.Instance.GetOrderDetail(model.OrderNumber);
                    this.listView1.Items.Clear();
                    foreach (OrderDetailInfo item in list)
                    {
                        AddListViewItem(item);
                    }

                }
                #endregion
                // Replaces the value SetControlEnable gave the button. While viewing, the button
                // depends only on the modify permission.
                this.btnSaveOrder.Enabled = Portal.gc.HasFunction("Order/Modify");
            }
            else
            {
                chkUseLastOrder.Visible = true;
                this.Text =  "新建 " + this.Text;
                if (!string.IsNullOrEmpty(CustomerNumber))
                {
                    // Setting the text fires the customer lookup exactly as if the user had typed
                    // the number.
                    cmbNumber.Text = CustomerNumber;
                }

                #region 生成单据编号

                string shopID = Portal.gc.CurrentShop.ID;
                // The number is generated before EnableLastOrder runs, because that method stamps
                // it onto every reloaded line.
                txtOrderNumber.Text = BLLFactory<Order>.Instance.GenerateOrderNumber(shopID);
                lblOperator.Text = Portal.gc.LoginInfo.RealName;
                lblOrderDate.Text = System.DateTime.Now.ToString();
                lblOrderStatus.Text = "执行中";

                string isLastOrder = RegistryHelper.GetValue("IsUseLastOrder");
                // A missing value counts as ticked, which matches the designer default of Checked
                // = true.
                if (string.IsNullOrEmpty(isLastOrder) || isLastOrder == "1")
                {
                    chkUseLastOrder.Checked = true;
                }
                else
                {
                    chkUseLastOrder.Checked = false;
                }

                // Called explicitly because setting Checked fires the change handler only when the
                // value actually changes. The call also redoes any reload that the customer lookup
                // above made before the order number existed.
                EnableLastOrder();

                #endregion

                this.btnSaveOrder.Enabled = Portal.gc.HasFunction("Order/Add");
            }


            string isSend = RegistryHelper.GetValue("IsSendOrder");
            if (!string.IsNullOrEmpty(isSend))
            {
                // Any stored value other than "0" means ticked. Changing Checked fires
                // chkSendOrder_CheckedChanged, which writes the same value back.
                this.chkSendOrder.Checked = (isSend == "0" ? false : true);
            }

            // Runs unconditionally because the handler only fires on a change, and the designer
            // leaves chkSendOrder unticked.
            EnableDeliverMan(this.chkSendOrder.Checked);



            string isPrint = RegistryHelper.GetValue("IS_PRINT_MSG");
            // Same rule as IsSendOrder: an absent or empty value keeps the designer's unticked
            // state.
            if (isPrint != null && isPrint.Length > 0)
            {
                chkPrintMessage.Checked = (isPrint == "0" ? false : true);
            }


            #region  水票管理


            // The pager reports progress through the status strip's bar. Paging, refreshing and
            // deleting all lead back to BindData.
            winGridViewPager1.ProgressBar = toolStripProgressBar1.ProgressBar;
            winGridViewPager1.OnPageChanged += new EventHandler(winGridViewPager1_OnPageChanged);
            winGridViewPager1.OnStartExport += new EventHandler(winGridViewPager1_OnStartExport);

            // Without the delete permission, the delete handler is never attached.
            if (Portal.gc.HasFunction("Ticket/Delete"))
            {
                winGridViewPager1.OnDeleteSelected += new EventHandler(winGridViewPager1_OnDeleteSelected);
            }
            winGridViewPager1.OnRefresh += new EventHandler(winGridViewPager1_OnRefresh);
            winGridViewPager1.AppendedMenu = contextMenuStrip2;

            #endregion
            // These last two lines decide both buy buttons from permissions alone, replacing the
            // value SetControlEnable gave btnBuy, even when viewing an order.
            btnBuy.Enabled = Portal.gc.HasFunction("Order/Add");
            btnBuy_Ticket.Enabled = Portal.gc.HasFunction("Ticket/Add");
        }

        /// <summary>
        /// The dialog is modal, so the number list is reloaded only after it closes.
        /// </summary>
        private void btnNewUser_Click(object sender, EventArgs e)
        {
            FrmEditCustomer frmEditCustomer = new FrmEditCustomer();
            frmEditCustomer.ShowDialog();
            InitCustomerNumber();
        }

        /// <summary>
        /// Fires on every text change, so each keystroke runs a customer lookup by number. Only an
        /// exact match fills the form.
        /// </summary>
        private void cmbNumber_TextChanged(object sender, EventArgs e)
        {
            string number = cmbNumber.Text;
            CustomerInfo model = BLLFactory<Customer>.Instance.GetByCustomerNumber(number);
            if (model != null)
            {
                CustomerID = model.ID;
                txtName.Text = model.Name;
                txtName.Tag = model.ID;
                this.txtAddress.Text = model.Address;
                this.txtCompany.Text = model.Company;
                this.txtNote.Text = model.Note;
                this.cmbType.Text = model.Type;
                this.txtCustomerArea.Text = model.Area;

                string telephone = string.Empty;
                // Non-empty phones are joined with " / ", then spaces and slashes are trimmed from
                // the ends. For example, "111" and "222" give "111 / 222 / ", then "111 / 222 /",
                // then "111 / 222 ". If no phone is set, the result is empty.
                if (!string.IsNullOrEmpty(model.Telephone1))
                    telephone += model.Telephone1 + " / ";
                if (!string.IsNullOrEmpty(model.Telephone2))
                    telephone += model.Telephone2 + " / ";
                if (!string.IsNullOrEmpty(model.Telephone3))
                    telephone += model.Telephone3 + " / ";
                if (!string.IsNullOrEmpty(model.Telephone4))
                    telephone += model.Telephone4 + " / ";
                if (!string.IsNullOrEmpty(model.Telephone5))
                    telephone += model.Telephone5 + " / ";
                this.txtTelephone1.Text = telephone.Trim().Trim(new char[]{'/'});

                //送货电话和地址默认为客户电话和地址
                this.txtShipTelephone.Text = this.txtTelephone1.Text; 
                this.txtShipAddress.Text = this.txtAddress.Text;

                this.lblCreateDate.Text = model.CreateDate.ToString();

                // Runs before InitTradeData and BindData so that the new customer type is used in
                // the discount lookup.
                CacluateDiscount();

                InitTradeData(model.Number );
                // Rebinds the ticket history grid for the number now in cmbNumber.
                BindData();
            }
            else
            {
                // With no match, the customer and ship boxes are cleared and the history grid is
                // emptied. The finance boxes keep their old values.
                CustomerID = "";
                this.txtAddress.Text = "";
                this.txtCompany.Text = "";
                this.txtName.Text = "";
                this.txtName.Tag = null;
                this.txtNote.Text = "";
                this.cmbType.Text = "";
                this.txtCustomerArea.Text = "";
                this.txtTelephone1.Text = "";
                this.txtShipTelephone.Text = "";
                this.txtShipAddress.Text = "";

                this.winGridViewPager1.DataSource = null;
            }
            // Runs on every change, matched or not, so any lines added by hand are discarded
            // whenever the customer number changes.
            EnableLastOrder();
        }

        /// <summary>
        /// Blanking the product text also fires cmbProductList_TextChanged, which clears the
        /// quantity.
        /// </summary>
        private void cmbProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitProductList();
            cmbProductList.Text = "";    
        }

        private void txtQuantity_TextChanged(object sender, EventArgs e)
        {
            CacluateDiscount();
        }

        void CacluateDiscount()
        {
            // Nothing to work out until the quantity is a whole number and a product is chosen.
            int quantity;
            if (int.TryParse(this.txtQuantity.Text, out quantity) && cmbProductList.SelectedRow != null)
            {
                string productID = cmbProductList.SelectedRow["ID"].ToString();
                string customerType = cmbType.Text;
                double discount1 = BLLFactory<QuantityDiscount>.Instance.GetDiscount(quantity, productID);
                double discount2 = BLLFactory<CustomerType>.Instance.GetDiscount(customerType);
                // The smaller factor wins. For example, 0.9 by quantity and 0.95 by customer type
                // gives 0.9. A smaller factor means a lower price, because line amounts are price
                // × quantity × factor.
                double disc = (discount1 < discount2) ? discount1 : discount2;
            }
        }

        /// <summary>
        /// Due amount = sum of SalePrice × Quantity × Discount over OrderDetailDict. For example, 3
        /// at 10.00 with factor 0.9 plus 1 at 5.00 with factor 1 gives 27 + 5 = 32.00. An empty
        /// dictionary gives 0.00.
        /// </summary>
        void CaculateSumMoney( )
        {
            double sumMoney = 0; //产品总价
            double sumDicount = 0; //优惠金额
            foreach (OrderDetailInfo item in OrderDetailDict.Values)
            {
                sumMoney += Convert.ToDouble(item.SalePrice) * item.Quantity * item.Discount;
                sumDicount += Convert.ToDouble(item.SalePrice) * item.Quantity * (1-item.Discount);
            }

            this.txtYinshou.Text = string.Format("{0:f2}", sumMoney);
        }


        /// <summary>
        /// Sub-items follow the designer's column order: ID, type, name, offer price (a zero-width
        /// column), sale price, quantity, discount, line amount. menu_Delete_Click reads sub-item
        /// 0, and PrintMessage reads sub-items 2 and 5.
        /// </summary>
        void AddListViewItem(OrderDetailInfo info)
        {
            ListViewItem item = new ListViewItem(info.ID);
            item.SubItems.Add(info.ProductType);
            item.SubItems.Add(info.ProductName );
            item.SubItems.Add(info.OfferPrice.ToString());
            item.SubItems.Add(info.SalePrice.ToString());
            item.SubItems.Add(info.Quantity.ToString());
            item.SubItems.Add(info.Discount.ToString());


            // For example, 12.5 × 4 × 0.8 = 40. The amount is written with default formatting, not
            // fixed to two decimals.
            double sumMoney = Convert.ToDouble(info.SalePrice) * info.Quantity * info.Discount;
            item.SubItems.Add(sumMoney.ToString()); //折扣后的实际定购单金额


            listView1.Items.Add(item);
        }

        /// <summary>
        /// The checks only test that the texts are non-empty. A product text that selects no row,
        /// or a quantity that is not a number, throws inside the try block and is shown as an
        /// error.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (cmbNumber.Text.Length <= 0)
            {
                MessageUtil.ShowTips("请输入客户信息，或者选择\"新开户\"按钮先建立客户信息");
                cmbNumber.Focus();
                return;
            }

            if (cmbProductList.Text.Length <= 0)
            {
                MessageUtil.ShowTips("请填写产品信息");
                cmbProductList.Focus();
                return;
            }
            if (txtQuantity.Text.Length <= 0)
            {
                MessageUtil.ShowTips("请填写产品的数量");
                txtQuantity.Focus();
                return;
            }
            try
            {
                // The offer price comes from the selected row's OfferPrice column. The sale price
                // comes from txtPrice, which cmbProductList_TextChanged filled.
                decimal productPrice = Convert.ToDecimal(cmbProductList.SelectedRow["OfferPrice"].ToString());
                OrderDetailInfo model = new OrderDetailInfo();
                model.ID = System.Guid.NewGuid().ToString();
                model.LastUpdated = DateTime.Now;
                model.ProductName = cmbProductList.Text;
                model.ProductType = cmbProductType.Text;
                model.SalePrice = Convert.ToDecimal(txtPrice.Text);
                model.OfferPrice = productPrice;
                model.Quantity = Convert.ToInt32(txtQuantity.Text);
                model.Shop_ID = Portal.gc.CurrentShop.ID;
                model.OrderNumber = this.txtOrderNumber.Text;
                model.Product_ID = cmbProductList.SelectedRow["ID"].ToString();
                // Uses the same lower-of-two-factors rule as CacluateDiscount, and the factor is
                // stored on the line.
                model.Discount = Math.Min(BLLFactory<QuantityDiscount>.Instance.GetDiscount(model.Quantity, model.Product_ID), BLLFactory<CustomerType>.Instance.GetDiscount(cmbType.Text));

                // Each line gets a fresh GUID, so ordering the same product twice gives two
                // separate lines.
                if (!OrderDetailDict.ContainsKey(model.ID))
                {
                    OrderDetailDict.Add(model.ID, model);
                }

                this.AddListViewItem(model);


                // Clearing the product text fires cmbProductList_TextChanged, which also empties
                // the quantity.
                cmbProductList.Text = "";
                this.txtQuantity.Text = "";
                this.txtPrice.Text = "";

                this.listView1.Refresh();

                CaculateSumMoney();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The quantity is reset on every product text change, so the quantity has to be entered
        /// after the product is chosen. A price that cannot be parsed is ignored and the previous
        /// price stays.
        /// </summary>
        private void cmbProductList_TextChanged(object sender, EventArgs e)
        {
            txtQuantity.Text = "";
            if (cmbProductList.SelectedRow != null)
            {
                try
                {
                    decimal salePrice = Convert.ToDecimal(cmbProductList.SelectedRow["SalePrice"].ToString());
                    this.txtPrice.Text = salePrice.ToString("f2");
                }
                catch { }

            }
        }
        #endregion

        #region 订单处理

        /// <summary>
        /// The checks run in order, and each stops at the first failure. The customer check looks
        /// at txtName, which is filled only when the number matched a customer.
        /// </summary>
        private void btnSaveOrder_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Length <= 0)
            {
                MessageUtil.ShowTips("请输入客户信息，或者选择\"新开户\"按钮先建立客户信息");
                return;
            }

            if (txtShipTelephone.Text.Length == 0)
            {
                MessageUtil.ShowTips("送货电话不能为空");
                txtShipTelephone.Focus();
                return;
            }
            if (txtShipAddress.Text.Length == 0)
            {
                MessageUtil.ShowTips("送货地址不能为空");
                txtShipAddress.Focus();
                return;
            }

            if (listView1.Items.Count <= 0)
            {
                MessageUtil.ShowTips("定购信息列表中内容不能为空，请先定购产品");
                return;
            }

            if (chkSendOrder.Checked && (cmbDeliverMan.Text.Length <= 0))
            {
                MessageUtil.ShowTips("你选择了同时发货，因此送货人不能为空");
                cmbDeliverMan.Focus();
                return;
            }

            if (DialogResult.No == MessageUtil.ShowYesNoAndTips("您确定定购么？"))
            {
                return;
            }

            // Printing happens before the save and does not affect it. Declining the print prompt,
            // or a printer error, still lets the save continue.
            if (chkPrintMessage.Checked)
            {
                PrintMessage();
            }

            // A viewed order is changed in place: it keeps its ID, date, status, operator and
            // dispatch details, and its lines stay as stored.
            bool isNew = string.IsNullOrEmpty(ID);
            OrderInfo model = isNew ? new OrderInfo() : BLLFactory<Order>.Instance.FindByID(ID);
            if (isNew) model.ID = System.Guid.NewGuid().ToString();
            // The Tag holds the matched customer's ID, set in cmbNumber_TextChanged.
            model.Customer_ID = (string)txtName.Tag;
            model.CustomerNumber = cmbNumber.Text;
            model.CustomerName = txtName.Text;
            model.Note = this.txtOrderNote.Text;
            model.LastUpdated = DateTime.Now;
            if (isNew) model.OrderDate = System.DateTime.Now;
            model.Yinshou = Convert.ToDecimal(this.txtYinshou.Text);
            model.Shop_ID = Portal.gc.CurrentShop.ID;
            model.ShipTelephone = this.txtShipTelephone.Text;
            model.ShipRegion = this.txtCustomerArea.Text;
            model.ShipAddress = this.txtShipAddress.Text;
            model.RequiredDate = this.dtpRequireDate.Value;
            if (isNew) model.OrderStatus = OrderStatus.执行中;
            model.OrderNumber = this.txtOrderNumber.Text;
            if (isNew) model.Operator = Portal.gc.LoginInfo.RealName;
            // Taken from the dictionary, so the due amount and the saved lines come from the same
            // set.
            List<OrderDetailInfo> orderDetailInfoList = OrderDetailDict.Values.ToList();
            try
            {
                // A viewed order only has its header updated. The dispatch checkbox is ignored,
                // and no stock change happens.
                if (!isNew)
                {
                    BLLFactory<Order>.Instance.Update(model, model.ID);
                    MessageUtil.ShowTips("订单保存成功");
                }
                else if (chkSendOrder.Checked)
                {
                    #region 是，送货
                    /*
                    * 1.订单状况置为 发货中
                    * 2.更新库存
                    * 3.检查库存，如果是低库存预警状态，则显示应用程序桌面提示
                   */
                    model.OrderStatus = OrderStatus.发货中;
                    // Dispatch on save marks the order as being delivered and records the start
                    // time and the delivery man before SaveOrder runs.
                    model.DeliverDateStart = System.DateTime.Now;
                    model.DeliverMan = this.cmbDeliverMan.Text;
                    // Stock is reduced by order number only after SaveOrder returns, and the
                    // low-stock check then covers the whole current shop.
                    BLLFactory<Order>.Instance.SaveOrder(model, orderDetailInfoList);
                    //2.更新库存
                    BLLFactory<Stock>.Instance.ReduceStockByOrder(model.OrderNumber, model.Shop_ID); //用订单总表的出货数量减少库存
                                                                                                     //3.检查库存，如果是低库存预警状态，则显示应用程序桌面提示
                    bool isLowWarning = BLLFactory<Stock>.Instance.CheckStockLowWarning(Portal.gc.CurrentShop.ID);
                    // A low-stock state raises a desktop notification. The save still counts as
                    // successful.
                    if (isLowWarning)
                    {
                        string message = string.Format("{0} 库存已经处于低库存预警状态\r\n请及时补充库存", Portal.gc.CurrentShop.ShopName);
                        Portal.gc.Notify(string.Format("{0} 低库存预警", Portal.gc.CurrentShop.ShopName), message);
                    }

                    MessageUtil.ShowTips("订单保存成功。\r\n同时订单已经置为 \"发货中\" 状态，并更新了库存。"); 
                    #endregion
                }
                else
                {
                    #region 否，不送货
                    BLLFactory<Order>.Instance.SaveOrder(model, orderDetailInfoList);
                    MessageUtil.ShowTips("订单保存成功");
                    #endregion
                }
                // The window is closed with OK only on success. On an exception it stays open with
                // its input intact.
                Portal.gc.MainDialog.RefreshRelateWin();
                
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowTips(string.Format("订单保存失败:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Delete is offered only for a new order, because SetControlEnable disables this menu item
        /// while viewing.
        /// </summary>
        private void menu_Delete_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageUtil.ShowYesNoAndTips("您确认删除所选择的内容"))
            {
                return;
            }

            try
            {
                //遍历所有选中的内容
                for (int i = listView1.SelectedItems.Count-1; i >=0; i--)
                {
                    // The loop counts down because each removal from listView1.Items also removes
                    // the item from SelectedItems, which shortens it.
                    ListViewItem item = listView1.SelectedItems[i];
                    string id = item.SubItems[0].Text;
                    listView1.Items.Remove(item);

                    if (OrderDetailDict.ContainsKey(id))
                    {
                        OrderDetailDict.Remove(id);
                    }
                }
                CaculateSumMoney();
            }
            catch (Exception ex)
            {
                MessageUtil.ShowWarning("操作发生错误：" + ex.Message);
            }
        }

        /// <summary>
        /// Confirmation is asked only for a new order that already has lines. Viewing, or an empty
        /// new order, closes at once.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count > 0 && string.IsNullOrEmpty(ID))
            {
                if (MessageUtil.ShowYesNoAndWarning("您确定退出订单操作么？") == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else
                {
                    // btnCancel carries DialogResult.Cancel from the designer, which would close
                    // the form by itself. Resetting it to None keeps the form open.
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Saves "1" or "0", the format the Load handler reads back.
        /// </summary>
        private void chkSendOrder_CheckedChanged(object sender, EventArgs e)
        {
            RegistryHelper.SaveValue("IsSendOrder", chkSendOrder.Checked == true ? "1" : "0");
            EnableDeliverMan(chkSendOrder.Checked);
        }

        void EnableDeliverMan(bool  enable)
        {
            lblDeliverMan.Enabled = enable;
            cmbDeliverMan.Enabled = enable;
        }

        #endregion

        private void txtShishou_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Saves "1" or "0", then reloads the lines so the list follows the new state.
        /// </summary>
        private void chkUseLastOrder_CheckedChanged(object sender, EventArgs e)
        {
            RegistryHelper.SaveValue("IsUseLastOrder", chkUseLastOrder.Checked == true ? "1" : "0");
            EnableLastOrder();
        }

        /// <summary>
        /// Always clears the list and the dictionary first. Lines are reloaded only when the box is
        /// ticked and a customer number is present; otherwise the due amount recomputes to 0.00.
        /// </summary>
        void EnableLastOrder()
        {
            listView1.Items.Clear();
            this.OrderDetailDict.Clear();

            if (chkUseLastOrder.Checked && cmbNumber.Text.Length>0)
            {
                List<OrderDetailInfo> list = BLLFactory<Order>.Instance.GetOrderDetailByCustomerNumber(cmbNumber.Text, Portal.gc.CurrentShop.ID);
                foreach (OrderDetailInfo item in list)
                {
                    // Each reloaded line is given a new ID, the current order number and the
                    // current shop, so it is saved as a new line of this order rather than
                    // pointing at the earlier one.
                    item.ID = System.Guid.NewGuid().ToString();
                    item.LastUpdated = DateTime.Now;
                    item.OrderNumber = this.txtOrderNumber.Text;
                    item.Shop_ID = Portal.gc.CurrentShop.ID;

                    if (!OrderDetailDict.ContainsKey(item.ID))
                    {
                        OrderDetailDict.Add(item.ID, item);
                    }

                    AddListViewItem(item);
                }
            }
            CaculateSumMoney();
        }

        #region  购票管理相关

        /// <summary>
        /// InitProductList reloads both tabs' product lists, and then the ticket product text is
        /// blanked.
        /// </summary>
        private void cmbProductType_Ticket_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitProductList();
            cmbProductList_Ticket.Text = "";
        }


        void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Nothing is deleted unless the sender is a DataGridView. Each selected row is deleted by
        /// its ID cell, and the grid is then rebound once.
        /// </summary>
        void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
                return;
            DataGridView gridView = sender as DataGridView;
            if (gridView != null)
            {
                foreach (DataGridViewRow row in gridView.SelectedRows)
                {
                    BLLFactory<TicketHistory>.Instance.Delete(row.Cells["ID"].Value.ToString());
                }

                BindData();
            }
        }

        /// <summary>
        /// Page 1 with page size int.MaxValue fetches every record as a single page. This query is
        /// given no customer number, unlike BindData.
        /// </summary>
        void winGridViewPager1_OnStartExport(object sender, EventArgs e)
        {
            PagerInfo pagerInfo = new PagerInfo();
            pagerInfo.CurrenetPageIndex = 1;
            pagerInfo.PageSize = int.MaxValue;
            DataSet ds = BLLFactory<TicketHistory>.Instance.GetAllToDataSet(pagerInfo);
            winGridViewPager1.AllToExport = ds.Tables[0];
        }

        void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// Registers the Chinese header for each column, then binds the full history list for the
        /// number currently in cmbNumber.
        /// </summary>
        void BindData()
        {
            winGridViewPager1.AddColumnAlias("ID", "编号");
            winGridViewPager1.AddColumnAlias("Customer_ID", "客户ID");
            winGridViewPager1.AddColumnAlias("CustomerNumber", "客户编号");
            winGridViewPager1.AddColumnAlias("CustomerType", "客户类型");
            winGridViewPager1.AddColumnAlias("CustomerName", "客户名称");
            winGridViewPager1.AddColumnAlias("ProductType", "产品类型");
            winGridViewPager1.AddColumnAlias("ProductName", "产品名称");
            winGridViewPager1.AddColumnAlias("ProductPrice", "产品价格");
            winGridViewPager1.AddColumnAlias("Quantity", "产品数量");
            winGridViewPager1.AddColumnAlias("SumMoney", "总金额");
            winGridViewPager1.AddColumnAlias("OrderDate", "购买日期");
            winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            winGridViewPager1.AddColumnAlias("Note", "备注");
            winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");


            string number = cmbNumber.Text;
            List<TicketHistoryInfo> list = BLLFactory<TicketHistory>.Instance.GetByCustomerNumber(number);
            winGridViewPager1.DataSource = list;
        }

        #endregion



        #region 水票销售相关

        private void txtQuantity_Ticket_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Ticket due amount = sale price × quantity × the lower of the two discount factors. For
        /// example, 2.50 × 100 × 0.9 = 225. It is written unformatted to both the due and received
        /// boxes. An empty quantity clears both boxes.
        /// </summary>
        void CacluateDiscount2()
        {
            if (this.txtQuantity_Ticket.Text != "")
            {
                int quantity = Convert.ToInt32(this.txtQuantity_Ticket.Text);
                string productID = cmbProductList_Ticket.SelectedRow["ID"].ToString();
                string customerType = cmbType.Text;
                double discount1 = BLLFactory<QuantityDiscount>.Instance.GetDiscount(quantity, productID);
                double discount2 = BLLFactory<CustomerType>.Instance.GetDiscount(customerType);
                double disc = (discount1 < discount2) ? discount1 : discount2;

                string productType = this.cmbProductType_Ticket.Text;
                string productName = this.cmbProductList_Ticket.Text;
                ProductInfo productModel = BLLFactory<Product>.Instance.GetProductByTypeAndName(productType, productName);
                if (productModel != null)
                {
                    double sumMoney = Convert.ToDouble(productModel.SalePrice) * quantity * disc;
                    this.txtYinshou_Ticket.Text = string.Format("{0}", sumMoney);
                    this.txtShishou_Ticket.Text = string.Format("{0}", sumMoney);

                    double sumDisc = Convert.ToDouble(productModel.SalePrice)*quantity*(1-disc);
                     
                }
            }
            else
            {
                this.txtYinshou_Ticket.Text = "";
                this.txtShishou_Ticket.Text = "";
            }
        }


        /// <summary>
        /// The received-amount check is stricter than the others: it must parse as a number and be
        /// above zero.
        /// </summary>
        private void btnBuy_Ticket_Click(object sender, EventArgs e)
        {
            if (cmbNumber.Text.Length <= 0)
            {
                MessageUtil.ShowTips("请输入客户信息，或者选择\"新开户\"按钮先建立客户信息");
                cmbNumber.Focus();
                return;
            }

            if (cmbProductList_Ticket.Text.Length <= 0)
            {
                MessageUtil.ShowTips("请填写产品信息");
                cmbProductList_Ticket.Focus();
                return;
            }
            if (txtQuantity_Ticket.Text.Length <= 0)
            {
                MessageUtil.ShowTips("请填写产品的数量");
                txtQuantity_Ticket.Focus();
                return;
            }
            // The amount received must be present, a number and greater than zero.
            if (this.txtShishou_Ticket.Text.Length <= 0 || !double.TryParse(this.txtShishou_Ticket.Text, out double shishou) || shishou <= 0)
            {
                MessageUtil.ShowTips("实收金额不正确");
                this.txtShishou_Ticket.Focus();
                return;
            }

            if (DialogResult.No == MessageUtil.ShowYesNoAndTips("您确定定购么？"))
            {
                return;
            }

            try
            {
                TicketHistoryInfo model = new TicketHistoryInfo();
                model.ID = Guid.NewGuid().ToString();
                model.Customer_ID = (string)this.txtName.Tag;
                model.CustomerName = this.txtName.Text;
                model.CustomerNumber = this.cmbNumber.Text;
                model.CustomerType = cmbType.Text;
                model.LastUpdated = System.DateTime.Now;
                model.OrderDate = System.DateTime.Now;
                model.ProductName = cmbProductList_Ticket.Text;
                model.ProductType = cmbProductType_Ticket.Text;
                model.ProductPrice = Convert.ToDecimal(txtPrice_Ticket.Text);
                model.Quantity = Convert.ToInt32(txtQuantity_Ticket.Text);
                // The record stores the amount actually received, not the due amount.
                model.SumMoney = Convert.ToDecimal(this.txtShishou_Ticket.Text);
                model.Shop_ID = Portal.gc.CurrentShop.ID;

                BLLFactory<TicketHistory>.Instance.Insert(model);
                BindData();
                // The history grid and the finance boxes are reloaded so that they reflect the new
                // purchase.
                this.InitTradeData(cmbNumber.Text);

                MessageUtil.ShowTips(string.Format("水票定购成功，定购数量为:{0}张",model.Quantity));

                // Runs only after a successful insert, so a failed purchase keeps its input.
                ClearTicketControl();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Same behaviour as cmbProductList_TextChanged on the order tab: the quantity is reset on
        /// every product change, and the price is refreshed only when a row is selected.
        /// </summary>
        private void cmbProductList_Ticket_TextChanged(object sender, EventArgs e)
        {
            txtQuantity_Ticket.Text = "";
            if (cmbProductList_Ticket.SelectedRow != null)
            {
                try
                {
                    decimal salePrice = Convert.ToDecimal(cmbProductList_Ticket.SelectedRow["SalePrice"].ToString());
                    this.txtPrice_Ticket.Text = salePrice.ToString("f2");
                }
                catch { }
            }
        }

        /// <summary>
        /// Change is paid minus due, floored at zero. Paid 200, due 180 gives 20.00. Nothing is
        /// updated until both boxes hold numbers.
        /// </summary>
        private void txtShishou_Ticket_TextChanged(object sender, EventArgs e)
        {
            decimal y, s;
            if (decimal.TryParse(this.txtYinshou_Ticket.Text, out y) && decimal.TryParse(this.txtShishou_Ticket.Text, out s))
            {

               if (s > y)
               {
                   this.txtChange_Ticket.Text = (s - y).ToString("f2");
               }
               else
               {
                   this.txtChange_Ticket.Text = "0";
               }
           }
        }

        /// <summary>
        /// The quantity and due boxes are editable only while a scheme name is shown. They start
        /// editable from the designer, and become read-only the first time this text changes to
        /// empty.
        /// </summary>
        private void txtYouhui_Ticket_TextChanged(object sender, EventArgs e)
        {
            bool isReadOnly = txtYouhui_Ticket.Text.Length == 0;
            this.txtQuantity_Ticket.ReadOnly = isReadOnly;
            this.txtYinshou_Ticket.ReadOnly = isReadOnly;
        }   

        /// <summary>
        /// Emptying the scheme name last makes txtYouhui_Ticket_TextChanged set the quantity and
        /// due boxes read-only again, when a scheme had been chosen before.
        /// </summary>
        void ClearTicketControl()
        {
            this.txtShishou_Ticket.Text = "";
            this.txtQuantity_Ticket.Text = "";
            this.txtPrice_Ticket.Text = "";
            this.cmbProductType_Ticket.Text = "";
            this.cmbProductList_Ticket.Text = "";
            this.txtYinshou_Ticket.Text = "";
            this.txtShishou_Ticket.Text = "";
            this.txtYouhui_Ticket.Text = "";   
        }

        #endregion

        /// <summary>
        /// CustomerID is empty when no customer matched. After the modal editor closes, the finance
        /// boxes are reloaded.
        /// </summary>
        private void btnModifyTrade_Click(object sender, EventArgs e)
        {
            FrmEditCustomer frmEdit = new FrmEditCustomer();
            frmEdit.ID = CustomerID;
            frmEdit.ShowDialog();
            this.InitTradeData(this.cmbNumber.Text);
        }

        /// <summary>
        /// Builds one receipt text and sends it to a POS printer. A non-empty string from PrintLine
        /// is shown as an error.
        /// </summary>
        void PrintMessage( )
        {
            if (cmbNumber.Text.Length == 0)
            {
                // With no customer number, the user may cancel. Cancelling only skips printing.
                if (MessageUtil.ShowYesNoAndTips("客户信息为空，您是否还要继续执行打印？") == DialogResult.No)
                    return;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("客户：{0}\r\n", this.txtName.Text);
            sb.AppendFormat("电话：{0}\r\n", this.txtShipTelephone.Text);
            sb.AppendFormat("地址：{0}\r\n", this.txtShipAddress.Text);
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                ListViewItem item = this.listView1.Items[i];
                // Sub-items 2 and 5 are the product name and quantity columns in AddListViewItem's
                // order.
                sb.AppendFormat("产品名称：{0}\r\n",item.SubItems[2].Text);
                sb.AppendFormat("产品数量：{0}\r\n", item.SubItems[5].Text);
            }
            sb.AppendFormat("\r\n\r"); //打印三个空行，以免切纸刀把数据切了
            
            // The printer port is fixed as LPT1 here.
            POSPrinter printer = new POSPrinter("LPT1");
            string errorMessage=printer.PrintLine(sb.ToString());
            if (errorMessage != "")
            {
                MessageUtil.ShowError(errorMessage);
            }
        }

        private void chkPrintMessage_CheckedChanged(object sender, EventArgs e)
        {
            RegistryHelper.SaveValue("IS_PRINT_MSG", chkPrintMessage.Checked == true ? "1" : "0");
        }

        private void btnPrintMessage_Click(object sender, EventArgs e)
        {
            this.PrintMessage();
        }

        /// <summary>
        /// The order of the assignments matters. Setting the product type blanks the product text,
        /// and setting the product text clears the quantity, so the type is set first and the
        /// quantity last.
        /// </summary>
        private void btnYouhui_Ticket_Click(object sender, EventArgs e)
        {
            FrmSelectYouhui frmSelect = new FrmSelectYouhui();
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                // The selected entry's Value is used as the scheme ID to look up.
                CListItem item=frmSelect.txtName.SelectedItem as CListItem;
                if (item != null)
                {
                    string youhuiID = item.Value;
                    YouhuiInfo model= BLLFactory<Youhui>.Instance.FindByID(youhuiID);
                    if (model != null)
                    {
                        this.txtYouhui_Ticket.Text = model.Name;
                        this.txtYinshou_Ticket.Text = model.TotalMoney.ToString("f2");
                        ProductInfo productInfo = BLLFactory<Product>.Instance.FindByID(model.Product_ID);
                        if (productInfo != null)
                        {
                            // Setting the type's text selects that type, and this fires
                            // cmbProductType_Ticket_SelectedIndexChanged, which reloads the
                            // product list.
                            cmbProductType_Ticket.Text = productInfo.ProductType;
                            txtPrice_Ticket.Text = productInfo.SalePrice.ToString("f2");
                        }
                        this.cmbProductList_Ticket.Text = model.ProductName;
                        this.txtShishou_Ticket.Text =model.TotalMoney.ToString("f2");
                        // Set last because the product text change above empties the quantity. The
                        // received amount equals the scheme total, so the change box shows 0.
                        this.txtQuantity_Ticket.Text = model.Quantity.ToString();
                    }
                }
            }
        }
    }
}
