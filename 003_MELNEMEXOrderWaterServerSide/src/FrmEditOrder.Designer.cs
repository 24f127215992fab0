using System.Collections.Generic;
namespace MELNEMEX.OrderWater.ServerSide
{
    partial class FrmEditOrder
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkUseLastOrder = new System.Windows.Forms.CheckBox();
            this.btnNewUser = new System.Windows.Forms.Button();
            this.cmbNumber = new System.Windows.Forms.ACComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCustomerArea = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTelephone1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.group_Trade = new System.Windows.Forms.GroupBox();
            this.btnModifyTrade = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTotalQuantity = new System.Windows.Forms.NumEdit();
            this.txtTotalMoney = new System.Windows.Forms.NumEdit();
            this.txtDebtTong = new System.Windows.Forms.NumEdit();
            this.txtDebtTicket = new System.Windows.Forms.NumEdit();
            this.txtStayMoney = new System.Windows.Forms.NumEdit();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtDebtMoney = new System.Windows.Forms.NumEdit();
            this.txtLeftMoney = new System.Windows.Forms.NumEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.txtLeftTickets = new System.Windows.Forms.NumEdit();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pageOrder = new System.Windows.Forms.TabPage();
            this.btnPrintMessage = new System.Windows.Forms.Button();
            this.cmbDeliverMan = new System.Windows.Forms.ACComboBox();
            this.lblDeliverMan = new System.Windows.Forms.Label();
            this.chkPrintMessage = new System.Windows.Forms.CheckBox();
            this.chkSendOrder = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveOrder = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtpRequireDate = new System.Windows.Forms.DateTimePicker();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtYinshou = new System.Windows.Forms.NumEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOrderNote = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtShipAddress = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblOperator = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtShipTelephone = new System.Windows.Forms.TextBox();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnBuy = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.txtQuantity = new System.Windows.Forms.NumEdit();
            this.txtPrice = new System.Windows.Forms.NumEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.cmbProductList = new MyCustomControls.InheritedCombo.MultiColumnComboBox(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pageTicket = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.winGridViewPager1 = new MELNEMEX.Pager.WinControl.WinGridViewPager();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtChange_Ticket = new System.Windows.Forms.NumEdit();
            this.label35 = new System.Windows.Forms.Label();
            this.txtQuantity_Ticket = new System.Windows.Forms.NumEdit();
            this.txtPrice_Ticket = new System.Windows.Forms.NumEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.txtShishou_Ticket = new System.Windows.Forms.NumEdit();
            this.label42 = new System.Windows.Forms.Label();
            this.txtYouhui_Ticket = new System.Windows.Forms.TextBox();
            this.txtYinshou_Ticket = new System.Windows.Forms.NumEdit();
            this.btnYouhui_Ticket = new System.Windows.Forms.Button();
            this.btnBuy_Ticket = new System.Windows.Forms.Button();
            this.cmbProductList_Ticket = new MyCustomControls.InheritedCombo.MultiColumnComboBox(this.components);
            this.cmbProductType_Ticket = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.group_Trade.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pageOrder.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pageTicket.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkUseLastOrder);
            this.groupBox1.Controls.Add(this.btnNewUser);
            this.groupBox1.Controls.Add(this.cmbNumber);
            this.groupBox1.Controls.Add(this.cmbType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCustomerArea);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.txtCompany);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtTelephone1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.lblCreateDate);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(451, 200);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "客户信息";
            // 
            // chkUseLastOrder
            // 
            this.chkUseLastOrder.AutoSize = true;
            this.chkUseLastOrder.Checked = true;
            this.chkUseLastOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUseLastOrder.Location = new System.Drawing.Point(297, 106);
            this.chkUseLastOrder.Name = "chkUseLastOrder";
            this.chkUseLastOrder.Size = new System.Drawing.Size(120, 16);
            this.chkUseLastOrder.TabIndex = 25;
            this.chkUseLastOrder.Text = "记住最后订购信息";
            this.chkUseLastOrder.UseVisualStyleBackColor = true;
            this.chkUseLastOrder.Visible = false;
            this.chkUseLastOrder.CheckedChanged += new System.EventHandler(this.chkUseLastOrder_CheckedChanged);
            // 
            // btnNewUser
            // 
            this.btnNewUser.Location = new System.Drawing.Point(297, 141);
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.Size = new System.Drawing.Size(73, 23);
            this.btnNewUser.TabIndex = 8;
            this.btnNewUser.Text = "新开户";
            this.btnNewUser.UseVisualStyleBackColor = true;
            this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
            // 
            // cmbNumber
            // 
            this.cmbNumber.FormattingEnabled = true;
            this.cmbNumber.Location = new System.Drawing.Point(64, 20);
            this.cmbNumber.Name = "cmbNumber";
            this.cmbNumber.Size = new System.Drawing.Size(134, 20);
            this.cmbNumber.TabIndex = 0;
            this.cmbNumber.TextChanged += new System.EventHandler(this.cmbNumber_TextChanged);
            // 
            // cmbType
            // 
            this.cmbType.Enabled = false;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(64, 47);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(134, 20);
            this.cmbType.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "客户类型";
            // 
            // txtCustomerArea
            // 
            this.txtCustomerArea.Location = new System.Drawing.Point(283, 47);
            this.txtCustomerArea.Name = "txtCustomerArea";
            this.txtCustomerArea.ReadOnly = true;
            this.txtCustomerArea.Size = new System.Drawing.Size(134, 21);
            this.txtCustomerArea.TabIndex = 5;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(226, 50);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 24;
            this.label26.Text = "客户地区";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(64, 76);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.ReadOnly = true;
            this.txtCompany.Size = new System.Drawing.Size(134, 21);
            this.txtCompany.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 79);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 24;
            this.label12.Text = "客户单位";
            // 
            // txtTelephone1
            // 
            this.txtTelephone1.Location = new System.Drawing.Point(283, 76);
            this.txtTelephone1.Name = "txtTelephone1";
            this.txtTelephone1.ReadOnly = true;
            this.txtTelephone1.Size = new System.Drawing.Size(134, 21);
            this.txtTelephone1.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(226, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "联系电话";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(64, 137);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ReadOnly = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNote.Size = new System.Drawing.Size(227, 27);
            this.txtNote.TabIndex = 7;
            // 
            // lblCreateDate
            // 
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Location = new System.Drawing.Point(66, 177);
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(53, 12);
            this.lblCreateDate.TabIndex = 16;
            this.lblCreateDate.Text = "开户日期";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(7, 177);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 16;
            this.label34.Text = "开户日期";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(31, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "备注";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(64, 103);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAddress.Size = new System.Drawing.Size(227, 27);
            this.txtAddress.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "客户地址";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "客户编号";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(283, 20);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(134, 21);
            this.txtName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(226, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "客户名称";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Delete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 26);
            // 
            // menu_Delete
            // 
            this.menu_Delete.Name = "menu_Delete";
            this.menu_Delete.Size = new System.Drawing.Size(118, 22);
            this.menu_Delete.Text = "删除选项";
            this.menu_Delete.Click += new System.EventHandler(this.menu_Delete_Click);
            // 
            // group_Trade
            // 
            this.group_Trade.Controls.Add(this.btnModifyTrade);
            this.group_Trade.Controls.Add(this.label33);
            this.group_Trade.Controls.Add(this.label22);
            this.group_Trade.Controls.Add(this.label24);
            this.group_Trade.Controls.Add(this.label27);
            this.group_Trade.Controls.Add(this.label28);
            this.group_Trade.Controls.Add(this.label29);
            this.group_Trade.Controls.Add(this.txtTotalQuantity);
            this.group_Trade.Controls.Add(this.txtTotalMoney);
            this.group_Trade.Controls.Add(this.txtDebtTong);
            this.group_Trade.Controls.Add(this.txtDebtTicket);
            this.group_Trade.Controls.Add(this.txtStayMoney);
            this.group_Trade.Controls.Add(this.textBox1);
            this.group_Trade.Controls.Add(this.txtDebtMoney);
            this.group_Trade.Controls.Add(this.txtLeftMoney);
            this.group_Trade.Controls.Add(this.label30);
            this.group_Trade.Controls.Add(this.txtLeftTickets);
            this.group_Trade.Controls.Add(this.label31);
            this.group_Trade.Controls.Add(this.label32);
            this.group_Trade.Location = new System.Drawing.Point(472, 6);
            this.group_Trade.Name = "group_Trade";
            this.group_Trade.Size = new System.Drawing.Size(301, 200);
            this.group_Trade.TabIndex = 24;
            this.group_Trade.TabStop = false;
            this.group_Trade.Text = "客户财务相关信息";
            // 
            // btnModifyTrade
            // 
            this.btnModifyTrade.Location = new System.Drawing.Point(224, 166);
            this.btnModifyTrade.Name = "btnModifyTrade";
            this.btnModifyTrade.Size = new System.Drawing.Size(71, 23);
            this.btnModifyTrade.TabIndex = 9;
            this.btnModifyTrade.Text = "修改";
            this.btnModifyTrade.UseVisualStyleBackColor = true;
            this.btnModifyTrade.Click += new System.EventHandler(this.btnModifyTrade_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 108);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(275, 12);
            this.label33.TabIndex = 8;
            this.label33.Text = ".............................................";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(163, 86);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "客户押金";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(18, 84);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "客户欠款";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 55);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "剩余预收款";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(163, 130);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 0;
            this.label28.Text = "总购数量";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(163, 55);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "客户欠桶";
            // 
            // txtTotalQuantity
            // 
            this.txtTotalQuantity.BackColor = System.Drawing.Color.PeachPuff;
            this.txtTotalQuantity.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtTotalQuantity.Location = new System.Drawing.Point(219, 127);
            this.txtTotalQuantity.Name = "txtTotalQuantity";
            this.txtTotalQuantity.ReadOnly = true;
            this.txtTotalQuantity.Size = new System.Drawing.Size(72, 21);
            this.txtTotalQuantity.TabIndex = 7;
            this.txtTotalQuantity.Text = "0";
            // 
            // txtTotalMoney
            // 
            this.txtTotalMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtTotalMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtTotalMoney.Location = new System.Drawing.Point(75, 127);
            this.txtTotalMoney.Name = "txtTotalMoney";
            this.txtTotalMoney.ReadOnly = true;
            this.txtTotalMoney.Size = new System.Drawing.Size(72, 21);
            this.txtTotalMoney.TabIndex = 6;
            this.txtTotalMoney.Text = "0";
            // 
            // txtDebtTong
            // 
            this.txtDebtTong.BackColor = System.Drawing.Color.PeachPuff;
            this.txtDebtTong.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtDebtTong.Location = new System.Drawing.Point(219, 52);
            this.txtDebtTong.Name = "txtDebtTong";
            this.txtDebtTong.ReadOnly = true;
            this.txtDebtTong.Size = new System.Drawing.Size(72, 21);
            this.txtDebtTong.TabIndex = 3;
            this.txtDebtTong.Text = "0";
            // 
            // txtDebtTicket
            // 
            this.txtDebtTicket.BackColor = System.Drawing.Color.PeachPuff;
            this.txtDebtTicket.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtDebtTicket.Location = new System.Drawing.Point(219, 24);
            this.txtDebtTicket.Name = "txtDebtTicket";
            this.txtDebtTicket.ReadOnly = true;
            this.txtDebtTicket.Size = new System.Drawing.Size(72, 21);
            this.txtDebtTicket.TabIndex = 2;
            this.txtDebtTicket.Text = "0";
            // 
            // txtStayMoney
            // 
            this.txtStayMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtStayMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtStayMoney.Location = new System.Drawing.Point(219, 81);
            this.txtStayMoney.Name = "txtStayMoney";
            this.txtStayMoney.ReadOnly = true;
            this.txtStayMoney.Size = new System.Drawing.Size(72, 21);
            this.txtStayMoney.TabIndex = 5;
            this.txtStayMoney.Text = "0";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 162);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(216, 32);
            this.textBox1.TabIndex = 7;
            this.textBox1.Text = "购买水票，水票会自动增加，也可按右边按钮对客户财务信息进行修改";
            // 
            // txtDebtMoney
            // 
            this.txtDebtMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtDebtMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtDebtMoney.Location = new System.Drawing.Point(75, 79);
            this.txtDebtMoney.Name = "txtDebtMoney";
            this.txtDebtMoney.ReadOnly = true;
            this.txtDebtMoney.Size = new System.Drawing.Size(72, 21);
            this.txtDebtMoney.TabIndex = 4;
            this.txtDebtMoney.Text = "0";
            // 
            // txtLeftMoney
            // 
            this.txtLeftMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtLeftMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtLeftMoney.Location = new System.Drawing.Point(75, 50);
            this.txtLeftMoney.Name = "txtLeftMoney";
            this.txtLeftMoney.ReadOnly = true;
            this.txtLeftMoney.Size = new System.Drawing.Size(72, 21);
            this.txtLeftMoney.TabIndex = 1;
            this.txtLeftMoney.Text = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(18, 130);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "总购金额";
            // 
            // txtLeftTickets
            // 
            this.txtLeftTickets.BackColor = System.Drawing.Color.PeachPuff;
            this.txtLeftTickets.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtLeftTickets.Location = new System.Drawing.Point(75, 20);
            this.txtLeftTickets.Name = "txtLeftTickets";
            this.txtLeftTickets.ReadOnly = true;
            this.txtLeftTickets.Size = new System.Drawing.Size(72, 21);
            this.txtLeftTickets.TabIndex = 0;
            this.txtLeftTickets.Text = "0";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(163, 27);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 0;
            this.label31.Text = "客户欠票";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(18, 27);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 0;
            this.label32.Text = "剩余水票";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pageOrder);
            this.tabControl1.Controls.Add(this.pageTicket);
            this.tabControl1.Location = new System.Drawing.Point(8, 212);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(768, 430);
            this.tabControl1.TabIndex = 25;
            // 
            // pageOrder
            // 
            this.pageOrder.Controls.Add(this.btnPrintMessage);
            this.pageOrder.Controls.Add(this.cmbDeliverMan);
            this.pageOrder.Controls.Add(this.lblDeliverMan);
            this.pageOrder.Controls.Add(this.chkPrintMessage);
            this.pageOrder.Controls.Add(this.chkSendOrder);
            this.pageOrder.Controls.Add(this.btnCancel);
            this.pageOrder.Controls.Add(this.btnSaveOrder);
            this.pageOrder.Controls.Add(this.groupBox4);
            this.pageOrder.Controls.Add(this.groupBox3);
            this.pageOrder.Location = new System.Drawing.Point(4, 21);
            this.pageOrder.Name = "pageOrder";
            this.pageOrder.Padding = new System.Windows.Forms.Padding(3);
            this.pageOrder.Size = new System.Drawing.Size(760, 405);
            this.pageOrder.TabIndex = 0;
            this.pageOrder.Text = "新建订单";
            this.pageOrder.UseVisualStyleBackColor = true;
            // 
            // btnPrintMessage
            // 
            this.btnPrintMessage.Location = new System.Drawing.Point(196, 365);
            this.btnPrintMessage.Name = "btnPrintMessage";
            this.btnPrintMessage.Size = new System.Drawing.Size(100, 23);
            this.btnPrintMessage.TabIndex = 31;
            this.btnPrintMessage.Text = "打印POS小票";
            this.btnPrintMessage.UseVisualStyleBackColor = true;
            this.btnPrintMessage.Click += new System.EventHandler(this.btnPrintMessage_Click);
            // 
            // cmbDeliverMan
            // 
            this.cmbDeliverMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDeliverMan.FormattingEnabled = true;
            this.cmbDeliverMan.Location = new System.Drawing.Point(196, 336);
            this.cmbDeliverMan.Name = "cmbDeliverMan";
            this.cmbDeliverMan.Size = new System.Drawing.Size(100, 20);
            this.cmbDeliverMan.TabIndex = 30;
            // 
            // lblDeliverMan
            // 
            this.lblDeliverMan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDeliverMan.AutoSize = true;
            this.lblDeliverMan.Location = new System.Drawing.Point(151, 339);
            this.lblDeliverMan.Name = "lblDeliverMan";
            this.lblDeliverMan.Size = new System.Drawing.Size(41, 12);
            this.lblDeliverMan.TabIndex = 29;
            this.lblDeliverMan.Text = "送货人";
            // 
            // chkPrintMessage
            // 
            this.chkPrintMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPrintMessage.AutoSize = true;
            this.chkPrintMessage.Location = new System.Drawing.Point(31, 369);
            this.chkPrintMessage.Name = "chkPrintMessage";
            this.chkPrintMessage.Size = new System.Drawing.Size(144, 16);
            this.chkPrintMessage.TabIndex = 28;
            this.chkPrintMessage.Text = "保存订单同时打印小票";
            this.chkPrintMessage.UseVisualStyleBackColor = true;
            this.chkPrintMessage.CheckedChanged += new System.EventHandler(this.chkPrintMessage_CheckedChanged);
            // 
            // chkSendOrder
            // 
            this.chkSendOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSendOrder.AutoSize = true;
            this.chkSendOrder.Location = new System.Drawing.Point(31, 339);
            this.chkSendOrder.Name = "chkSendOrder";
            this.chkSendOrder.Size = new System.Drawing.Size(120, 16);
            this.chkSendOrder.TabIndex = 28;
            this.chkSendOrder.Text = "保存订单同时发货";
            this.chkSendOrder.UseVisualStyleBackColor = true;
            this.chkSendOrder.CheckedChanged += new System.EventHandler(this.chkSendOrder_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(684, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveOrder
            // 
            this.btnSaveOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveOrder.Location = new System.Drawing.Point(565, 365);
            this.btnSaveOrder.Name = "btnSaveOrder";
            this.btnSaveOrder.Size = new System.Drawing.Size(82, 23);
            this.btnSaveOrder.TabIndex = 24;
            this.btnSaveOrder.Text = "保存订单";
            this.btnSaveOrder.UseVisualStyleBackColor = true;
            this.btnSaveOrder.Click += new System.EventHandler(this.btnSaveOrder_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.dtpRequireDate);
            this.groupBox4.Controls.Add(this.txtOrderNumber);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.txtYinshou);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.txtOrderNote);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.txtShipAddress);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.lblOperator);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.txtShipTelephone);
            this.groupBox4.Controls.Add(this.lblOrderDate);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.lblOrderStatus);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Location = new System.Drawing.Point(7, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(747, 107);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "订单信息";
            // 
            // dtpRequireDate
            // 
            this.dtpRequireDate.Location = new System.Drawing.Point(88, 73);
            this.dtpRequireDate.Name = "dtpRequireDate";
            this.dtpRequireDate.Size = new System.Drawing.Size(121, 21);
            this.dtpRequireDate.TabIndex = 7;
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(62, 20);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(147, 21);
            this.txtOrderNumber.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 44;
            this.label15.Text = "订单编号";
            // 
            // txtYinshou
            // 
            this.txtYinshou.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtYinshou.Location = new System.Drawing.Point(277, 20);
            this.txtYinshou.Name = "txtYinshou";
            this.txtYinshou.Size = new System.Drawing.Size(81, 21);
            this.txtYinshou.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(220, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "应收金额";
            // 
            // txtOrderNote
            // 
            this.txtOrderNote.Location = new System.Drawing.Point(551, 47);
            this.txtOrderNote.Name = "txtOrderNote";
            this.txtOrderNote.Size = new System.Drawing.Size(160, 21);
            this.txtOrderNote.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(494, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 22;
            this.label25.Text = "备注信息";
            // 
            // txtShipAddress
            // 
            this.txtShipAddress.Location = new System.Drawing.Point(276, 47);
            this.txtShipAddress.Name = "txtShipAddress";
            this.txtShipAddress.Size = new System.Drawing.Size(211, 21);
            this.txtShipAddress.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(220, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 22;
            this.label17.Text = "送货地址";
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(661, 77);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(53, 12);
            this.lblOperator.TabIndex = 10;
            this.lblOperator.Text = "操作人员";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(602, 77);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 22;
            this.label21.Text = "操作人员";
            // 
            // txtShipTelephone
            // 
            this.txtShipTelephone.Location = new System.Drawing.Point(62, 47);
            this.txtShipTelephone.Name = "txtShipTelephone";
            this.txtShipTelephone.Size = new System.Drawing.Size(147, 21);
            this.txtShipTelephone.TabIndex = 4;
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.AutoSize = true;
            this.lblOrderDate.Location = new System.Drawing.Point(278, 77);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Size = new System.Drawing.Size(53, 12);
            this.lblOrderDate.TabIndex = 8;
            this.lblOrderDate.Text = "订单日期";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(222, 77);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 22;
            this.label18.Text = "订单日期";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 77);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 12);
            this.label20.TabIndex = 22;
            this.label20.Text = "要求到货日期";
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Location = new System.Drawing.Point(504, 77);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(53, 12);
            this.lblOrderStatus.TabIndex = 9;
            this.lblOrderStatus.Text = "订单状态";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(445, 77);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 22;
            this.label23.Text = "订单状态";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 22;
            this.label16.Text = "送货电话";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.btnBuy);
            this.groupBox3.Controls.Add(this.listView1);
            this.groupBox3.Controls.Add(this.txtQuantity);
            this.groupBox3.Controls.Add(this.txtPrice);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cmbProductType);
            this.groupBox3.Controls.Add(this.cmbProductList);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Location = new System.Drawing.Point(-4, 116);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(758, 212);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "订购信息";
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(569, 173);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(82, 23);
            this.btnBuy.TabIndex = 6;
            this.btnBuy.Text = "订购";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader8});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(3, 17);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(752, 153);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "ID";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "产品类型";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "产品名称";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "进货价";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "零售价";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "数量";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "折扣率";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "单项金额";
            this.columnHeader8.Width = 100;
            // 
            // txtQuantity
            // 
            this.txtQuantity.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtQuantity.Location = new System.Drawing.Point(507, 174);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(56, 21);
            this.txtQuantity.TabIndex = 4;
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtQuantity_TextChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtPrice.Location = new System.Drawing.Point(393, 174);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = true;
            this.txtPrice.Size = new System.Drawing.Size(56, 21);
            this.txtPrice.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(339, 179);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 18;
            this.label14.Text = "产品单价";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(175, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "产品列表";
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Location = new System.Drawing.Point(70, 176);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(100, 20);
            this.cmbProductType.TabIndex = 1;
            this.cmbProductType.SelectedIndexChanged += new System.EventHandler(this.cmbProductType_SelectedIndexChanged);
            // 
            // cmbProductList
            // 
            this.cmbProductList.FormattingEnabled = true;
            this.cmbProductList.Location = new System.Drawing.Point(232, 175);
            this.cmbProductList.Name = "cmbProductList";
            this.cmbProductList.Size = new System.Drawing.Size(100, 20);
            this.cmbProductList.TabIndex = 2;
            this.cmbProductList.TextChanged += new System.EventHandler(this.cmbProductList_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(452, 179);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "定购数量";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 182);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 43;
            this.label8.Text = "产品类型";
            // 
            // pageTicket
            // 
            this.pageTicket.Controls.Add(this.groupBox5);
            this.pageTicket.Controls.Add(this.groupBox2);
            this.pageTicket.Location = new System.Drawing.Point(4, 21);
            this.pageTicket.Name = "pageTicket";
            this.pageTicket.Padding = new System.Windows.Forms.Padding(3);
            this.pageTicket.Size = new System.Drawing.Size(760, 405);
            this.pageTicket.TabIndex = 1;
            this.pageTicket.Text = "购买水票";
            this.pageTicket.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.winGridViewPager1);
            this.groupBox5.Location = new System.Drawing.Point(6, 91);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(745, 308);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "购票历史";
            // 
            // winGridViewPager1
            // 
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.DisplayColumns = "";
            this.winGridViewPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winGridViewPager1.Location = new System.Drawing.Point(3, 17);
            this.winGridViewPager1.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.Size = new System.Drawing.Size(739, 288);
            this.winGridViewPager1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txtChange_Ticket);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.txtQuantity_Ticket);
            this.groupBox2.Controls.Add(this.txtPrice_Ticket);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.txtShishou_Ticket);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.txtYouhui_Ticket);
            this.groupBox2.Controls.Add(this.txtYinshou_Ticket);
            this.groupBox2.Controls.Add(this.btnYouhui_Ticket);
            this.groupBox2.Controls.Add(this.btnBuy_Ticket);
            this.groupBox2.Controls.Add(this.cmbProductList_Ticket);
            this.groupBox2.Controls.Add(this.cmbProductType_Ticket);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(745, 77);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "水票信息";
            // 
            // txtChange_Ticket
            // 
            this.txtChange_Ticket.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtChange_Ticket.ForeColor = System.Drawing.Color.Red;
            this.txtChange_Ticket.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtChange_Ticket.Location = new System.Drawing.Point(446, 42);
            this.txtChange_Ticket.Name = "txtChange_Ticket";
            this.txtChange_Ticket.ReadOnly = true;
            this.txtChange_Ticket.Size = new System.Drawing.Size(81, 21);
            this.txtChange_Ticket.TabIndex = 8;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(415, 48);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(29, 12);
            this.label35.TabIndex = 49;
            this.label35.Text = "找零";
            // 
            // txtQuantity_Ticket
            // 
            this.txtQuantity_Ticket.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtQuantity_Ticket.Location = new System.Drawing.Point(63, 42);
            this.txtQuantity_Ticket.Name = "txtQuantity_Ticket";
            this.txtQuantity_Ticket.Size = new System.Drawing.Size(71, 21);
            this.txtQuantity_Ticket.TabIndex = 5;
            this.txtQuantity_Ticket.TextChanged += new System.EventHandler(this.txtQuantity_Ticket_TextChanged);
            // 
            // txtPrice_Ticket
            // 
            this.txtPrice_Ticket.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtPrice_Ticket.Location = new System.Drawing.Point(402, 16);
            this.txtPrice_Ticket.Name = "txtPrice_Ticket";
            this.txtPrice_Ticket.ReadOnly = true;
            this.txtPrice_Ticket.Size = new System.Drawing.Size(48, 21);
            this.txtPrice_Ticket.TabIndex = 2;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 46);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 43;
            this.label37.Text = "定购数量";
            // 
            // txtShishou_Ticket
            // 
            this.txtShishou_Ticket.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtShishou_Ticket.Location = new System.Drawing.Point(337, 42);
            this.txtShishou_Ticket.Name = "txtShishou_Ticket";
            this.txtShishou_Ticket.Size = new System.Drawing.Size(71, 21);
            this.txtShishou_Ticket.TabIndex = 7;
            this.txtShishou_Ticket.TextChanged += new System.EventHandler(this.txtShishou_Ticket_TextChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(142, 46);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 12);
            this.label42.TabIndex = 18;
            this.label42.Text = "应收金额";
            // 
            // txtYouhui_Ticket
            // 
            this.txtYouhui_Ticket.Location = new System.Drawing.Point(511, 16);
            this.txtYouhui_Ticket.Name = "txtYouhui_Ticket";
            this.txtYouhui_Ticket.ReadOnly = true;
            this.txtYouhui_Ticket.Size = new System.Drawing.Size(188, 21);
            this.txtYouhui_Ticket.TabIndex = 3;
            this.txtYouhui_Ticket.TextChanged += new System.EventHandler(this.txtYouhui_Ticket_TextChanged);
            // 
            // txtYinshou_Ticket
            // 
            this.txtYinshou_Ticket.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtYinshou_Ticket.Location = new System.Drawing.Point(199, 42);
            this.txtYinshou_Ticket.Name = "txtYinshou_Ticket";
            this.txtYinshou_Ticket.Size = new System.Drawing.Size(71, 21);
            this.txtYinshou_Ticket.TabIndex = 6;
            // 
            // btnYouhui_Ticket
            // 
            this.btnYouhui_Ticket.Location = new System.Drawing.Point(702, 14);
            this.btnYouhui_Ticket.Name = "btnYouhui_Ticket";
            this.btnYouhui_Ticket.Size = new System.Drawing.Size(37, 23);
            this.btnYouhui_Ticket.TabIndex = 4;
            this.btnYouhui_Ticket.Text = "...";
            this.btnYouhui_Ticket.UseVisualStyleBackColor = true;
            this.btnYouhui_Ticket.Click += new System.EventHandler(this.btnYouhui_Ticket_Click);
            // 
            // btnBuy_Ticket
            // 
            this.btnBuy_Ticket.Location = new System.Drawing.Point(533, 41);
            this.btnBuy_Ticket.Name = "btnBuy_Ticket";
            this.btnBuy_Ticket.Size = new System.Drawing.Size(58, 23);
            this.btnBuy_Ticket.TabIndex = 9;
            this.btnBuy_Ticket.Text = "订购";
            this.btnBuy_Ticket.UseVisualStyleBackColor = true;
            this.btnBuy_Ticket.Click += new System.EventHandler(this.btnBuy_Ticket_Click);
            // 
            // cmbProductList_Ticket
            // 
            this.cmbProductList_Ticket.FormattingEnabled = true;
            this.cmbProductList_Ticket.Location = new System.Drawing.Point(234, 16);
            this.cmbProductList_Ticket.Name = "cmbProductList_Ticket";
            this.cmbProductList_Ticket.Size = new System.Drawing.Size(105, 20);
            this.cmbProductList_Ticket.TabIndex = 1;
            this.cmbProductList_Ticket.TextChanged += new System.EventHandler(this.cmbProductList_Ticket_TextChanged);
            // 
            // cmbProductType_Ticket
            // 
            this.cmbProductType_Ticket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType_Ticket.FormattingEnabled = true;
            this.cmbProductType_Ticket.Location = new System.Drawing.Point(63, 16);
            this.cmbProductType_Ticket.Name = "cmbProductType_Ticket";
            this.cmbProductType_Ticket.Size = new System.Drawing.Size(105, 20);
            this.cmbProductType_Ticket.TabIndex = 0;
            this.cmbProductType_Ticket.SelectedIndexChanged += new System.EventHandler(this.cmbProductType_Ticket_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(177, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 44;
            this.label36.Text = "产品列表";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(7, 20);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 12);
            this.label38.TabIndex = 43;
            this.label38.Text = "产品类型";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(280, 47);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 12);
            this.label39.TabIndex = 11;
            this.label39.Text = "实收金额";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(345, 20);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 12);
            this.label40.TabIndex = 18;
            this.label40.Text = "产品单价";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(455, 19);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 12);
            this.label41.TabIndex = 18;
            this.label41.Text = "优惠方案";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 643);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(788, 22);
            this.statusStrip1.TabIndex = 26;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            // 
            // FrmEditOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 665);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.group_Trade);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(796, 699);
            this.Name = "FrmEditOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "订单和水票操作";
            this.Text = "订单和水票操作";
            this.Load += new System.EventHandler(this.FrmEditCustomer_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.group_Trade.ResumeLayout(false);
            this.group_Trade.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pageOrder.ResumeLayout(false);
            this.pageOrder.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pageTicket.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTelephone1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Button btnNewUser;
        private System.Windows.Forms.ACComboBox cmbNumber;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TextBox txtCustomerArea;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.ToolStripMenuItem menu_Delete;
        private System.Windows.Forms.CheckBox chkUseLastOrder;
        private System.Windows.Forms.GroupBox group_Trade;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumEdit txtTotalQuantity;
        private System.Windows.Forms.NumEdit txtTotalMoney;
        private System.Windows.Forms.NumEdit txtDebtTong;
        private System.Windows.Forms.NumEdit txtDebtTicket;
        private System.Windows.Forms.NumEdit txtStayMoney;
        private System.Windows.Forms.NumEdit txtDebtMoney;
        private System.Windows.Forms.NumEdit txtLeftMoney;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumEdit txtLeftTickets;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblCreateDate;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage pageOrder;
        public System.Windows.Forms.ACComboBox cmbDeliverMan;
        private System.Windows.Forms.Label lblDeliverMan;
        private System.Windows.Forms.CheckBox chkSendOrder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSaveOrder;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DateTimePicker dtpRequireDate;
        private System.Windows.Forms.TextBox txtOrderNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumEdit txtYinshou;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtOrderNote;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtShipAddress;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtShipTelephone;
        private System.Windows.Forms.Label lblOrderDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.NumEdit txtQuantity;
        private System.Windows.Forms.NumEdit txtPrice;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbProductType;
        private MyCustomControls.InheritedCombo.MultiColumnComboBox cmbProductList;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage pageTicket;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumEdit txtChange_Ticket;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumEdit txtQuantity_Ticket;
        private System.Windows.Forms.NumEdit txtPrice_Ticket;
        private System.Windows.Forms.NumEdit txtYinshou_Ticket;
        private System.Windows.Forms.NumEdit txtShishou_Ticket;
        private System.Windows.Forms.TextBox txtYouhui_Ticket;
        private System.Windows.Forms.Button btnYouhui_Ticket;
        private System.Windows.Forms.Button btnBuy_Ticket;
        private MyCustomControls.InheritedCombo.MultiColumnComboBox cmbProductList_Ticket;
        private System.Windows.Forms.ComboBox cmbProductType_Ticket;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.GroupBox groupBox5;
        private MELNEMEX.Pager.WinControl.WinGridViewPager winGridViewPager1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnModifyTrade;
        private System.Windows.Forms.CheckBox chkPrintMessage;
        private System.Windows.Forms.Button btnPrintMessage;
    }
}
