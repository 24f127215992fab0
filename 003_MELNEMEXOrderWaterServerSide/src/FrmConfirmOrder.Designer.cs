namespace MELNEMEX.OrderWater.ServerSide
{
    partial class FrmConfirmOrder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpConfirmTime = new System.Windows.Forms.DateTimePicker();
            this.dtpSendTime = new System.Windows.Forms.DateTimePicker();
            this.cmbPaymentType = new System.Windows.Forms.ACComboBox();
            this.cmbDeliverMan = new System.Windows.Forms.ACComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTongUnit = new System.Windows.Forms.Label();
            this.txtTong = new System.Windows.Forms.NumEdit();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCancelOrder = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radReturn = new System.Windows.Forms.RadioButton();
            this.radStay = new System.Windows.Forms.RadioButton();
            this.radNormalReturn = new System.Windows.Forms.RadioButton();
            this.lblOwnTong = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblReturnTong = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.group_Trade = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTotalQuantity = new System.Windows.Forms.NumEdit();
            this.txtTotalMoney = new System.Windows.Forms.NumEdit();
            this.txtDebtTong = new System.Windows.Forms.NumEdit();
            this.txtDebtTicket = new System.Windows.Forms.NumEdit();
            this.txtStayMoney = new System.Windows.Forms.NumEdit();
            this.txtDebtMoney = new System.Windows.Forms.NumEdit();
            this.txtLeftMoney = new System.Windows.Forms.NumEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.txtLeftTickets = new System.Windows.Forms.NumEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtYinshouTicket = new System.Windows.Forms.NumEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtYinshouMoney = new System.Windows.Forms.NumEdit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.group_Trade.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpConfirmTime);
            this.groupBox1.Controls.Add(this.dtpSendTime);
            this.groupBox1.Controls.Add(this.cmbPaymentType);
            this.groupBox1.Controls.Add(this.cmbDeliverMan);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.txtYinshouMoney);
            this.groupBox1.Controls.Add(this.txtYinshouTicket);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblOrderNumber);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblOrderStatus);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(287, 276);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "发货信息";
            // 
            // dtpConfirmTime
            // 
            this.dtpConfirmTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpConfirmTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpConfirmTime.Location = new System.Drawing.Point(77, 51);
            this.dtpConfirmTime.Name = "dtpConfirmTime";
            this.dtpConfirmTime.Size = new System.Drawing.Size(200, 21);
            this.dtpConfirmTime.TabIndex = 1;
            this.dtpConfirmTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtpConfirmTime_KeyUp);
            // 
            // dtpSendTime
            // 
            this.dtpSendTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpSendTime.Enabled = false;
            this.dtpSendTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSendTime.Location = new System.Drawing.Point(77, 163);
            this.dtpSendTime.Name = "dtpSendTime";
            this.dtpSendTime.Size = new System.Drawing.Size(200, 21);
            this.dtpSendTime.TabIndex = 6;
            // 
            // cmbPaymentType
            // 
            this.cmbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentType.FormattingEnabled = true;
            this.cmbPaymentType.Location = new System.Drawing.Point(77, 78);
            this.cmbPaymentType.Name = "cmbPaymentType";
            this.cmbPaymentType.Size = new System.Drawing.Size(200, 20);
            this.cmbPaymentType.TabIndex = 2;
            this.cmbPaymentType.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentType_SelectedIndexChanged);
            this.cmbPaymentType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbPaymentType_KeyUp);
            // 
            // cmbDeliverMan
            // 
            this.cmbDeliverMan.Enabled = false;
            this.cmbDeliverMan.FormattingEnabled = true;
            this.cmbDeliverMan.Location = new System.Drawing.Point(77, 136);
            this.cmbDeliverMan.Name = "cmbDeliverMan";
            this.cmbDeliverMan.Size = new System.Drawing.Size(200, 20);
            this.cmbDeliverMan.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "回单时间";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(77, 190);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNote.Size = new System.Drawing.Size(200, 54);
            this.txtNote.TabIndex = 7;
            this.txtNote.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNote_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "发货时间";
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new System.Drawing.Point(75, 28);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(53, 12);
            this.lblOrderNumber.TabIndex = 0;
            this.lblOrderNumber.Text = "订单编号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "订单编号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "送货人";
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Location = new System.Drawing.Point(108, 256);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(77, 12);
            this.lblOrderStatus.TabIndex = 8;
            this.lblOrderStatus.Text = "订单当前状态";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 256);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "订单当前状态";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 193);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "备注";
            // 
            // lblTongUnit
            // 
            this.lblTongUnit.AutoSize = true;
            this.lblTongUnit.Location = new System.Drawing.Point(255, 50);
            this.lblTongUnit.Name = "lblTongUnit";
            this.lblTongUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTongUnit.TabIndex = 7;
            this.lblTongUnit.Text = "个";
            // 
            // txtTong
            // 
            this.txtTong.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtTong.Location = new System.Drawing.Point(217, 45);
            this.txtTong.Name = "txtTong";
            this.txtTong.Size = new System.Drawing.Size(35, 21);
            this.txtTong.TabIndex = 3;
            this.txtTong.Text = "1";
            this.txtTong.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(222, 391);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "回单确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(409, 391);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnCancelOrder
            // 
            this.btnCancelOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelOrder.Location = new System.Drawing.Point(318, 391);
            this.btnCancelOrder.Name = "btnCancelOrder";
            this.btnCancelOrder.Size = new System.Drawing.Size(85, 23);
            this.btnCancelOrder.TabIndex = 1;
            this.btnCancelOrder.Text = "取消订单";
            this.btnCancelOrder.UseVisualStyleBackColor = true;
            this.btnCancelOrder.Click += new System.EventHandler(this.btnCancelOrder_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblTongUnit);
            this.groupBox2.Controls.Add(this.radReturn);
            this.groupBox2.Controls.Add(this.txtTong);
            this.groupBox2.Controls.Add(this.radStay);
            this.groupBox2.Controls.Add(this.radNormalReturn);
            this.groupBox2.Controls.Add(this.lblOwnTong);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblReturnTong);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(12, 294);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(287, 75);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "押返空桶情况";
            // 
            // radReturn
            // 
            this.radReturn.AutoSize = true;
            this.radReturn.Location = new System.Drawing.Point(149, 47);
            this.radReturn.Name = "radReturn";
            this.radReturn.Size = new System.Drawing.Size(47, 16);
            this.radReturn.TabIndex = 2;
            this.radReturn.Text = "返桶";
            this.radReturn.UseVisualStyleBackColor = true;
            this.radReturn.CheckedChanged += new System.EventHandler(this.radReturn_CheckedChanged);
            // 
            // radStay
            // 
            this.radStay.AutoSize = true;
            this.radStay.Location = new System.Drawing.Point(96, 47);
            this.radStay.Name = "radStay";
            this.radStay.Size = new System.Drawing.Size(47, 16);
            this.radStay.TabIndex = 1;
            this.radStay.Text = "押桶";
            this.radStay.UseVisualStyleBackColor = true;
            this.radStay.CheckedChanged += new System.EventHandler(this.radStay_CheckedChanged);
            // 
            // radNormalReturn
            // 
            this.radNormalReturn.AutoSize = true;
            this.radNormalReturn.Checked = true;
            this.radNormalReturn.Location = new System.Drawing.Point(19, 47);
            this.radNormalReturn.Name = "radNormalReturn";
            this.radNormalReturn.Size = new System.Drawing.Size(59, 16);
            this.radNormalReturn.TabIndex = 0;
            this.radNormalReturn.TabStop = true;
            this.radNormalReturn.Text = "已回桶";
            this.radNormalReturn.UseVisualStyleBackColor = true;
            this.radNormalReturn.CheckedChanged += new System.EventHandler(this.radNormalReturn_CheckedChanged);
            // 
            // lblOwnTong
            // 
            this.lblOwnTong.AutoSize = true;
            this.lblOwnTong.Location = new System.Drawing.Point(214, 23);
            this.lblOwnTong.Name = "lblOwnTong";
            this.lblOwnTong.Size = new System.Drawing.Size(23, 12);
            this.lblOwnTong.TabIndex = 6;
            this.lblOwnTong.Text = "0个";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(147, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "本次欠桶：";
            // 
            // lblReturnTong
            // 
            this.lblReturnTong.AutoSize = true;
            this.lblReturnTong.Location = new System.Drawing.Point(94, 23);
            this.lblReturnTong.Name = "lblReturnTong";
            this.lblReturnTong.Size = new System.Drawing.Size(41, 12);
            this.lblReturnTong.TabIndex = 4;
            this.lblReturnTong.Text = "****个";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "本次应回桶：";
            // 
            // group_Trade
            // 
            this.group_Trade.Controls.Add(this.label33);
            this.group_Trade.Controls.Add(this.label15);
            this.group_Trade.Controls.Add(this.label14);
            this.group_Trade.Controls.Add(this.label11);
            this.group_Trade.Controls.Add(this.label17);
            this.group_Trade.Controls.Add(this.label13);
            this.group_Trade.Controls.Add(this.txtTotalQuantity);
            this.group_Trade.Controls.Add(this.txtTotalMoney);
            this.group_Trade.Controls.Add(this.txtDebtTong);
            this.group_Trade.Controls.Add(this.txtDebtTicket);
            this.group_Trade.Controls.Add(this.txtStayMoney);
            this.group_Trade.Controls.Add(this.txtDebtMoney);
            this.group_Trade.Controls.Add(this.txtLeftMoney);
            this.group_Trade.Controls.Add(this.label16);
            this.group_Trade.Controls.Add(this.txtLeftTickets);
            this.group_Trade.Controls.Add(this.label12);
            this.group_Trade.Controls.Add(this.label9);
            this.group_Trade.Location = new System.Drawing.Point(314, 12);
            this.group_Trade.Name = "group_Trade";
            this.group_Trade.Size = new System.Drawing.Size(170, 357);
            this.group_Trade.TabIndex = 2;
            this.group_Trade.TabStop = false;
            this.group_Trade.Text = "客户财务相关信息";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(16, 186);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(131, 12);
            this.label33.TabIndex = 9;
            this.label33.Text = ".....................";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 167);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "客户押金";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 140);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "客户欠款";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "剩余预收款";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 236);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "总购数量";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 111);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "客户欠桶";
            // 
            // txtTotalQuantity
            // 
            this.txtTotalQuantity.BackColor = System.Drawing.Color.PeachPuff;
            this.txtTotalQuantity.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtTotalQuantity.Location = new System.Drawing.Point(75, 233);
            this.txtTotalQuantity.Name = "txtTotalQuantity";
            this.txtTotalQuantity.ReadOnly = true;
            this.txtTotalQuantity.Size = new System.Drawing.Size(72, 21);
            this.txtTotalQuantity.TabIndex = 7;
            this.txtTotalQuantity.Text = "0";
            this.txtTotalQuantity.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // txtTotalMoney
            // 
            this.txtTotalMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtTotalMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtTotalMoney.Location = new System.Drawing.Point(75, 205);
            this.txtTotalMoney.Name = "txtTotalMoney";
            this.txtTotalMoney.ReadOnly = true;
            this.txtTotalMoney.Size = new System.Drawing.Size(72, 21);
            this.txtTotalMoney.TabIndex = 6;
            this.txtTotalMoney.Text = "0";
            this.txtTotalMoney.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // txtDebtTong
            // 
            this.txtDebtTong.BackColor = System.Drawing.Color.PeachPuff;
            this.txtDebtTong.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtDebtTong.Location = new System.Drawing.Point(75, 108);
            this.txtDebtTong.Name = "txtDebtTong";
            this.txtDebtTong.ReadOnly = true;
            this.txtDebtTong.Size = new System.Drawing.Size(72, 21);
            this.txtDebtTong.TabIndex = 3;
            this.txtDebtTong.Text = "0";
            this.txtDebtTong.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // txtDebtTicket
            // 
            this.txtDebtTicket.BackColor = System.Drawing.Color.PeachPuff;
            this.txtDebtTicket.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtDebtTicket.Location = new System.Drawing.Point(75, 80);
            this.txtDebtTicket.Name = "txtDebtTicket";
            this.txtDebtTicket.ReadOnly = true;
            this.txtDebtTicket.Size = new System.Drawing.Size(72, 21);
            this.txtDebtTicket.TabIndex = 2;
            this.txtDebtTicket.Text = "0";
            this.txtDebtTicket.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // txtStayMoney
            // 
            this.txtStayMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtStayMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtStayMoney.Location = new System.Drawing.Point(75, 162);
            this.txtStayMoney.Name = "txtStayMoney";
            this.txtStayMoney.ReadOnly = true;
            this.txtStayMoney.Size = new System.Drawing.Size(72, 21);
            this.txtStayMoney.TabIndex = 5;
            this.txtStayMoney.Text = "0";
            this.txtStayMoney.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // txtDebtMoney
            // 
            this.txtDebtMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtDebtMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtDebtMoney.Location = new System.Drawing.Point(75, 135);
            this.txtDebtMoney.Name = "txtDebtMoney";
            this.txtDebtMoney.ReadOnly = true;
            this.txtDebtMoney.Size = new System.Drawing.Size(72, 21);
            this.txtDebtMoney.TabIndex = 4;
            this.txtDebtMoney.Text = "0";
            this.txtDebtMoney.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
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
            this.txtLeftMoney.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 208);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "总购金额";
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
            this.txtLeftTickets.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "客户欠票";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "剩余水票";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "支付方式";
            // 
            // txtYinshouTicket
            // 
            this.txtYinshouTicket.BackColor = System.Drawing.Color.PeachPuff;
            this.txtYinshouTicket.InputType = System.Windows.Forms.NumEdit.NumEditType.Integer;
            this.txtYinshouTicket.Location = new System.Drawing.Point(77, 106);
            this.txtYinshouTicket.Name = "txtYinshouTicket";
            this.txtYinshouTicket.ReadOnly = true;
            this.txtYinshouTicket.Size = new System.Drawing.Size(51, 21);
            this.txtYinshouTicket.TabIndex = 3;
            this.txtYinshouTicket.Text = "0";
            this.txtYinshouTicket.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 108);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "应收水票";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(141, 109);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "应收金额";
            // 
            // txtYinshouMoney
            // 
            this.txtYinshouMoney.BackColor = System.Drawing.Color.PeachPuff;
            this.txtYinshouMoney.InputType = System.Windows.Forms.NumEdit.NumEditType.Currency;
            this.txtYinshouMoney.Location = new System.Drawing.Point(201, 106);
            this.txtYinshouMoney.Name = "txtYinshouMoney";
            this.txtYinshouMoney.ReadOnly = true;
            this.txtYinshouMoney.Size = new System.Drawing.Size(76, 21);
            this.txtYinshouMoney.TabIndex = 4;
            this.txtYinshouMoney.Text = "0";
            this.txtYinshouMoney.TextChanged += new System.EventHandler(this.txtTong_TextChanged);
            // 
            // FrmConfirmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 426);
            this.Controls.Add(this.group_Trade);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancelOrder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(404, 368);
            this.Name = "FrmConfirmOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "订单发货";
            this.Text = "发货回单确认";
            this.Load += new System.EventHandler(this.FrmConfirmOrder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.group_Trade.ResumeLayout(false);
            this.group_Trade.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ACComboBox cmbDeliverMan;
        private System.Windows.Forms.DateTimePicker dtpSendTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.DateTimePicker dtpConfirmTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ACComboBox cmbPaymentType;
        private System.Windows.Forms.Button btnCancelOrder;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTongUnit;
        private System.Windows.Forms.NumEdit txtTong;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton radReturn;
        private System.Windows.Forms.RadioButton radStay;
        private System.Windows.Forms.RadioButton radNormalReturn;
        private System.Windows.Forms.Label lblReturnTong;
        private System.Windows.Forms.Label lblOwnTong;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox group_Trade;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumEdit txtDebtTong;
        private System.Windows.Forms.NumEdit txtDebtTicket;
        private System.Windows.Forms.NumEdit txtLeftMoney;
        private System.Windows.Forms.NumEdit txtLeftTickets;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumEdit txtStayMoney;
        private System.Windows.Forms.NumEdit txtDebtMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumEdit txtTotalQuantity;
        private System.Windows.Forms.NumEdit txtTotalMoney;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumEdit txtYinshouMoney;
        private System.Windows.Forms.NumEdit txtYinshouTicket;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label19;
    }
}
