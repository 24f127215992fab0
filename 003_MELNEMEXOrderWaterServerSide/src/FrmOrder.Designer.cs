using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELNEMEX.Pager.WinControl;

namespace MELNEMEX.OrderWater.ServerSide
{
    partial class FrmOrder
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDeliverColor = new System.Windows.Forms.CheckBox();
            this.btnMonthCheckOut = new System.Windows.Forms.Button();
            this.btnOrderCanceled = new System.Windows.Forms.Button();
            this.cmbPaymentType = new System.Windows.Forms.ACComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnOrderToSend = new System.Windows.Forms.Button();
            this.btnOrderSending = new System.Windows.Forms.Button();
            this.btnOrderSended = new System.Windows.Forms.Button();
            this.chkUseDate = new System.Windows.Forms.CheckBox();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbOrderStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCustomerNumber = new System.Windows.Forms.TextBox();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_DealOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_ConfirmOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_TodayOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_TodayOrderSended = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_AllOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_ToSend = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Sending = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Sended = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Canceled = new System.Windows.Forms.ToolStripMenuItem();
            this.winGridViewPager1 = new MELNEMEX.Pager.WinControl.WinGridViewPager();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkDeliverColor);
            this.groupBox1.Controls.Add(this.btnMonthCheckOut);
            this.groupBox1.Controls.Add(this.btnOrderCanceled);
            this.groupBox1.Controls.Add(this.cmbPaymentType);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnOrderToSend);
            this.groupBox1.Controls.Add(this.btnOrderSending);
            this.groupBox1.Controls.Add(this.btnOrderSended);
            this.groupBox1.Controls.Add(this.chkUseDate);
            this.groupBox1.Controls.Add(this.btnAddNew);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.cmbOrderStatus);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCustomerNumber);
            this.groupBox1.Controls.Add(this.txtOrderNumber);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(812, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkDeliverColor
            // 
            this.chkDeliverColor.AutoSize = true;
            this.chkDeliverColor.Checked = true;
            this.chkDeliverColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeliverColor.Location = new System.Drawing.Point(17, 78);
            this.chkDeliverColor.Name = "chkDeliverColor";
            this.chkDeliverColor.Size = new System.Drawing.Size(168, 16);
            this.chkDeliverColor.TabIndex = 15;
            this.chkDeliverColor.Text = "使用送货员定义的颜色展示";
            this.chkDeliverColor.UseVisualStyleBackColor = true;
            this.chkDeliverColor.CheckedChanged += new System.EventHandler(this.chkDeliverColor_CheckedChanged);
            // 
            // btnMonthCheckOut
            // 
            this.btnMonthCheckOut.Location = new System.Drawing.Point(362, 74);
            this.btnMonthCheckOut.Name = "btnMonthCheckOut";
            this.btnMonthCheckOut.Size = new System.Drawing.Size(100, 23);
            this.btnMonthCheckOut.TabIndex = 14;
            this.btnMonthCheckOut.Text = "月结订单结帐";
            this.btnMonthCheckOut.UseVisualStyleBackColor = true;
            this.btnMonthCheckOut.Visible = false;
            this.btnMonthCheckOut.Click += new System.EventHandler(this.btnMonthCheckOut_Click);
            // 
            // btnOrderCanceled
            // 
            this.btnOrderCanceled.Location = new System.Drawing.Point(726, 74);
            this.btnOrderCanceled.Name = "btnOrderCanceled";
            this.btnOrderCanceled.Size = new System.Drawing.Size(75, 23);
            this.btnOrderCanceled.TabIndex = 13;
            this.btnOrderCanceled.Text = "已取消订单";
            this.btnOrderCanceled.UseVisualStyleBackColor = true;
            this.btnOrderCanceled.Click += new System.EventHandler(this.btnOrderCanceled_Click);
            // 
            // cmbPaymentType
            // 
            this.cmbPaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentType.FormattingEnabled = true;
            this.cmbPaymentType.Location = new System.Drawing.Point(442, 42);
            this.cmbPaymentType.Name = "cmbPaymentType";
            this.cmbPaymentType.Size = new System.Drawing.Size(107, 20);
            this.cmbPaymentType.TabIndex = 7;
            this.cmbPaymentType.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentType_SelectedIndexChanged);
            this.cmbPaymentType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyUp);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(382, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "支付方式";
            // 
            // btnOrderToSend
            // 
            this.btnOrderToSend.Location = new System.Drawing.Point(487, 74);
            this.btnOrderToSend.Name = "btnOrderToSend";
            this.btnOrderToSend.Size = new System.Drawing.Size(75, 23);
            this.btnOrderToSend.TabIndex = 10;
            this.btnOrderToSend.Text = "未发货订单";
            this.btnOrderToSend.UseVisualStyleBackColor = true;
            this.btnOrderToSend.Click += new System.EventHandler(this.btnOrderToSend_Click);
            // 
            // btnOrderSending
            // 
            this.btnOrderSending.Location = new System.Drawing.Point(568, 74);
            this.btnOrderSending.Name = "btnOrderSending";
            this.btnOrderSending.Size = new System.Drawing.Size(75, 23);
            this.btnOrderSending.TabIndex = 11;
            this.btnOrderSending.Text = "发货中订单";
            this.btnOrderSending.UseVisualStyleBackColor = true;
            this.btnOrderSending.Click += new System.EventHandler(this.btnOrderSending_Click);
            // 
            // btnOrderSended
            // 
            this.btnOrderSended.Location = new System.Drawing.Point(647, 74);
            this.btnOrderSended.Name = "btnOrderSended";
            this.btnOrderSended.Size = new System.Drawing.Size(75, 23);
            this.btnOrderSended.TabIndex = 12;
            this.btnOrderSended.Text = "已完成订单";
            this.btnOrderSended.UseVisualStyleBackColor = true;
            this.btnOrderSended.Click += new System.EventHandler(this.btnOrderSended_Click);
            // 
            // chkUseDate
            // 
            this.chkUseDate.AutoSize = true;
            this.chkUseDate.Location = new System.Drawing.Point(753, 17);
            this.chkUseDate.Name = "chkUseDate";
            this.chkUseDate.Size = new System.Drawing.Size(48, 16);
            this.chkUseDate.TabIndex = 4;
            this.chkUseDate.Text = "启用";
            this.chkUseDate.UseVisualStyleBackColor = true;
            this.chkUseDate.CheckedChanged += new System.EventHandler(this.chkUseDate_CheckedChanged);
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new System.Drawing.Point(652, 42);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(75, 23);
            this.btnAddNew.TabIndex = 9;
            this.btnAddNew.Text = "新建";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(571, 42);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbOrderStatus
            // 
            this.cmbOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderStatus.FormattingEnabled = true;
            this.cmbOrderStatus.Location = new System.Drawing.Point(251, 42);
            this.cmbOrderStatus.Name = "cmbOrderStatus";
            this.cmbOrderStatus.Size = new System.Drawing.Size(107, 20);
            this.cmbOrderStatus.TabIndex = 6;
            this.cmbOrderStatus.SelectedIndexChanged += new System.EventHandler(this.cmbOrderStatus_SelectedIndexChanged);
            this.cmbOrderStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(195, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "订单状态";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(626, 14);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(107, 21);
            this.dateTimePicker2.TabIndex = 3;
            this.dateTimePicker2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyUp);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(442, 14);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(107, 21);
            this.dateTimePicker1.TabIndex = 2;
            this.dateTimePicker1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(569, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "结束日期";
            // 
            // txtCustomerNumber
            // 
            this.txtCustomerNumber.Location = new System.Drawing.Point(68, 14);
            this.txtCustomerNumber.Name = "txtCustomerNumber";
            this.txtCustomerNumber.Size = new System.Drawing.Size(107, 21);
            this.txtCustomerNumber.TabIndex = 0;
            this.txtCustomerNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyUp);
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(68, 42);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(107, 21);
            this.txtOrderNumber.TabIndex = 5;
            this.txtOrderNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyUp);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(385, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "开始日期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "客户名称";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "客户编号";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(251, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(107, 21);
            this.txtName.TabIndex = 1;
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SearchControl_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "订单编号";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 658);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(840, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_DealOrder,
            this.menu_ConfirmOrder,
            this.toolStripSeparator2,
            this.menu_TodayOrder,
            this.menu_TodayOrderSended,
            this.menu_AllOrder,
            this.toolStripSeparator1,
            this.menu_ToSend,
            this.menu_Sending,
            this.menu_Sended,
            this.menu_Canceled});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 214);
            // 
            // menu_DealOrder
            // 
            this.menu_DealOrder.Name = "menu_DealOrder";
            this.menu_DealOrder.Size = new System.Drawing.Size(172, 22);
            this.menu_DealOrder.Text = "订单发货(&S)";
            this.menu_DealOrder.Click += new System.EventHandler(this.menu_DealOrder_Click);
            // 
            // menu_ConfirmOrder
            // 
            this.menu_ConfirmOrder.Name = "menu_ConfirmOrder";
            this.menu_ConfirmOrder.Size = new System.Drawing.Size(172, 22);
            this.menu_ConfirmOrder.Text = "回单确认(&C)";
            this.menu_ConfirmOrder.Click += new System.EventHandler(this.menu_ConfirmOrder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // menu_TodayOrder
            // 
            this.menu_TodayOrder.Name = "menu_TodayOrder";
            this.menu_TodayOrder.Size = new System.Drawing.Size(172, 22);
            this.menu_TodayOrder.Text = "今天的订单(&T)";
            this.menu_TodayOrder.Click += new System.EventHandler(this.menu_TodayOrder_Click);
            // 
            // menu_TodayOrderSended
            // 
            this.menu_TodayOrderSended.Name = "menu_TodayOrderSended";
            this.menu_TodayOrderSended.Size = new System.Drawing.Size(172, 22);
            this.menu_TodayOrderSended.Text = "今天的发货订单(&O)";
            this.menu_TodayOrderSended.Click += new System.EventHandler(this.menu_TodayOrderSended_Click);
            // 
            // menu_AllOrder
            // 
            this.menu_AllOrder.Name = "menu_AllOrder";
            this.menu_AllOrder.Size = new System.Drawing.Size(172, 22);
            this.menu_AllOrder.Text = "所有的订单(&A)";
            this.menu_AllOrder.Click += new System.EventHandler(this.menu_AllOrder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // menu_ToSend
            // 
            this.menu_ToSend.Name = "menu_ToSend";
            this.menu_ToSend.Size = new System.Drawing.Size(172, 22);
            this.menu_ToSend.Text = "未发货订单(&N)";
            this.menu_ToSend.Click += new System.EventHandler(this.menu_ToSend_Click);
            // 
            // menu_Sending
            // 
            this.menu_Sending.Name = "menu_Sending";
            this.menu_Sending.Size = new System.Drawing.Size(172, 22);
            this.menu_Sending.Text = "发货中订单(I)";
            this.menu_Sending.Click += new System.EventHandler(this.menu_Sending_Click);
            // 
            // menu_Sended
            // 
            this.menu_Sended.Name = "menu_Sended";
            this.menu_Sended.Size = new System.Drawing.Size(172, 22);
            this.menu_Sended.Text = "已完成订单(&D)";
            this.menu_Sended.Click += new System.EventHandler(this.menu_Sended_Click);
            // 
            // menu_Canceled
            // 
            this.menu_Canceled.Name = "menu_Canceled";
            this.menu_Canceled.Size = new System.Drawing.Size(172, 22);
            this.menu_Canceled.Text = "已取消订单(&U)";
            this.menu_Canceled.Click += new System.EventHandler(this.menu_Canceled_Click);
            // 
            // winGridViewPager1
            // 
            this.winGridViewPager1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.DisplayColumns = "";
            this.winGridViewPager1.Location = new System.Drawing.Point(12, 113);
            this.winGridViewPager1.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.Size = new System.Drawing.Size(816, 542);
            this.winGridViewPager1.TabIndex = 10;
            // 
            // FrmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 680);
            this.Controls.Add(this.winGridViewPager1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "订单管理";
            this.Text = "订单管理";
            this.Load += new System.EventHandler(this.FrmOrder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private GroupBox groupBox1;



        private StatusStrip statusStrip1;
        private TextBox txtName;
        private Label label2;
        private TextBox txtOrderNumber;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Label label3;
        private DateTimePicker dateTimePicker2;
        private Label label4;
        private ComboBox cmbOrderStatus;
        private Label label5;
        private Button btnSearch;
        private ContextMenuStrip contextMenuStrip1;
        private Button btnAddNew;
        private ToolStripProgressBar toolStripProgressBar1;
        private WinGridViewPager winGridViewPager1;
        private CheckBox chkUseDate;
        private ToolStripMenuItem menu_TodayOrder;
        private ToolStripMenuItem menu_AllOrder;
        private TextBox txtCustomerNumber;
        private Label label6;
        private Button btnOrderToSend;
        private Button btnOrderSended;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menu_Sended;
        private ToolStripMenuItem menu_ToSend;
        private ToolStripMenuItem menu_DealOrder;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menu_ConfirmOrder;
        private ToolStripMenuItem menu_TodayOrderSended;
        private Button btnOrderSending;
        private ToolStripMenuItem menu_Sending;
        private ToolStripMenuItem menu_Canceled;
        private ACComboBox cmbPaymentType;
        private Label label7;
        private Button btnOrderCanceled;
        private Button btnMonthCheckOut;
        private CheckBox chkDeliverColor;
        #endregion

    }
}
