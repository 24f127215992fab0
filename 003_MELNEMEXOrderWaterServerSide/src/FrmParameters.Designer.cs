
namespace MELNEMEX.OrderWater.ServerSide
{
    partial class FrmParameters : BaseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParameters));
            CButtonLib.cBlendItems cBlendItems1 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints1 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems2 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints2 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems3 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints3 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems4 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints4 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems5 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints5 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems6 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints6 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems7 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints7 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems8 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints8 = new CButtonLib.cFocalPoints();
            CButtonLib.cBlendItems cBlendItems9 = new CButtonLib.cBlendItems();
            CButtonLib.cFocalPoints cFocalPoints9 = new CButtonLib.cFocalPoints();
            this.btnCustomerArea = new CButtonLib.CButton();
            this.imageList_BasicInfo = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnManufacture = new CButtonLib.CButton();
            this.btnProductType = new CButtonLib.CButton();
            this.btnCustomerType = new CButtonLib.CButton();
            this.btnImportCustomer = new CButtonLib.CButton();
            this.btnDelivingAlarm = new CButtonLib.CButton();
            this.btnDiscount = new CButtonLib.CButton();
            this.btnShopInfo = new CButtonLib.CButton();
            this.btnDeliverMan = new CButtonLib.CButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCustomerArea
            // 
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnCustomerArea.ColorFillBlend = cBlendItems1;
            this.btnCustomerArea.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCustomerArea.Corners.All = ((short)(6));
            this.btnCustomerArea.Corners.LowerLeft = ((short)(6));
            this.btnCustomerArea.Corners.LowerRight = ((short)(6));
            this.btnCustomerArea.Corners.UpperLeft = ((short)(6));
            this.btnCustomerArea.Corners.UpperRight = ((short)(6));
            this.btnCustomerArea.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnCustomerArea.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints1.CenterPoint")));
            cFocalPoints1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints1.FocusScales")));
            this.btnCustomerArea.FocalPoints = cFocalPoints1;
            this.btnCustomerArea.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomerArea.Image")));
            this.btnCustomerArea.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCustomerArea.ImageIndex = 0;
            this.btnCustomerArea.Imagelist = this.imageList_BasicInfo;
            this.btnCustomerArea.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCustomerArea.Location = new System.Drawing.Point(16, 31);
            this.btnCustomerArea.Name = "btnCustomerArea";
            this.btnCustomerArea.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnCustomerArea.SideImage = null;
            this.btnCustomerArea.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCustomerArea.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnCustomerArea.Size = new System.Drawing.Size(123, 58);
            this.btnCustomerArea.TabIndex = 0;
            this.btnCustomerArea.Text = "客户地区";
            this.btnCustomerArea.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCustomerArea.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnCustomerArea.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnCustomerArea.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnCustomerArea_ClickButtonArea);
            // 
            // imageList_BasicInfo
            // 
            this.imageList_BasicInfo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_BasicInfo.ImageStream")));
            this.imageList_BasicInfo.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_BasicInfo.Images.SetKeyName(0, "resource1.ico");
            this.imageList_BasicInfo.Images.SetKeyName(1, "resource2.ico");
            this.imageList_BasicInfo.Images.SetKeyName(2, "53.ico");
            this.imageList_BasicInfo.Images.SetKeyName(3, "meeting.ico");
            this.imageList_BasicInfo.Images.SetKeyName(4, "User.gif");
            this.imageList_BasicInfo.Images.SetKeyName(5, "0045.ICO");
            this.imageList_BasicInfo.Images.SetKeyName(6, "Setting.ico");
            this.imageList_BasicInfo.Images.SetKeyName(7, "on-hold.ico");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnManufacture);
            this.groupBox1.Controls.Add(this.btnProductType);
            this.groupBox1.Controls.Add(this.btnCustomerType);
            this.groupBox1.Controls.Add(this.btnImportCustomer);
            this.groupBox1.Controls.Add(this.btnDelivingAlarm);
            this.groupBox1.Controls.Add(this.btnDiscount);
            this.groupBox1.Controls.Add(this.btnShopInfo);
            this.groupBox1.Controls.Add(this.btnDeliverMan);
            this.groupBox1.Controls.Add(this.btnCustomerArea);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(629, 319);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // btnManufacture
            // 
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnManufacture.ColorFillBlend = cBlendItems2;
            this.btnManufacture.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnManufacture.Corners.All = ((short)(6));
            this.btnManufacture.Corners.LowerLeft = ((short)(6));
            this.btnManufacture.Corners.LowerRight = ((short)(6));
            this.btnManufacture.Corners.UpperLeft = ((short)(6));
            this.btnManufacture.Corners.UpperRight = ((short)(6));
            this.btnManufacture.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnManufacture.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints2.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints2.CenterPoint")));
            cFocalPoints2.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints2.FocusScales")));
            this.btnManufacture.FocalPoints = cFocalPoints2;
            this.btnManufacture.Image = ((System.Drawing.Image)(resources.GetObject("btnManufacture.Image")));
            this.btnManufacture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnManufacture.ImageIndex = 0;
            this.btnManufacture.Imagelist = this.imageList_BasicInfo;
            this.btnManufacture.ImageSize = new System.Drawing.Size(32, 32);
            this.btnManufacture.Location = new System.Drawing.Point(464, 31);
            this.btnManufacture.Name = "btnManufacture";
            this.btnManufacture.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnManufacture.SideImage = null;
            this.btnManufacture.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnManufacture.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnManufacture.Size = new System.Drawing.Size(123, 58);
            this.btnManufacture.TabIndex = 0;
            this.btnManufacture.Text = "生产厂商";
            this.btnManufacture.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnManufacture.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnManufacture.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnManufacture.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnManufacture_ClickButtonArea);
            // 
            // btnProductType
            // 
            cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems3.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnProductType.ColorFillBlend = cBlendItems3;
            this.btnProductType.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnProductType.Corners.All = ((short)(6));
            this.btnProductType.Corners.LowerLeft = ((short)(6));
            this.btnProductType.Corners.LowerRight = ((short)(6));
            this.btnProductType.Corners.UpperLeft = ((short)(6));
            this.btnProductType.Corners.UpperRight = ((short)(6));
            this.btnProductType.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnProductType.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints3.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints3.CenterPoint")));
            cFocalPoints3.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints3.FocusScales")));
            this.btnProductType.FocalPoints = cFocalPoints3;
            this.btnProductType.Image = ((System.Drawing.Image)(resources.GetObject("btnProductType.Image")));
            this.btnProductType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProductType.ImageIndex = 0;
            this.btnProductType.Imagelist = this.imageList_BasicInfo;
            this.btnProductType.ImageSize = new System.Drawing.Size(32, 32);
            this.btnProductType.Location = new System.Drawing.Point(320, 31);
            this.btnProductType.Name = "btnProductType";
            this.btnProductType.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnProductType.SideImage = null;
            this.btnProductType.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProductType.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnProductType.Size = new System.Drawing.Size(123, 58);
            this.btnProductType.TabIndex = 0;
            this.btnProductType.Text = "产品类型";
            this.btnProductType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProductType.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnProductType.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnProductType.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnProductType_ClickButtonArea);
            // 
            // btnCustomerType
            // 
            cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems4.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnCustomerType.ColorFillBlend = cBlendItems4;
            this.btnCustomerType.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCustomerType.Corners.All = ((short)(6));
            this.btnCustomerType.Corners.LowerLeft = ((short)(6));
            this.btnCustomerType.Corners.LowerRight = ((short)(6));
            this.btnCustomerType.Corners.UpperLeft = ((short)(6));
            this.btnCustomerType.Corners.UpperRight = ((short)(6));
            this.btnCustomerType.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnCustomerType.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints4.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints4.CenterPoint")));
            cFocalPoints4.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints4.FocusScales")));
            this.btnCustomerType.FocalPoints = cFocalPoints4;
            this.btnCustomerType.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomerType.Image")));
            this.btnCustomerType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCustomerType.ImageIndex = 0;
            this.btnCustomerType.Imagelist = this.imageList_BasicInfo;
            this.btnCustomerType.ImageSize = new System.Drawing.Size(32, 32);
            this.btnCustomerType.Location = new System.Drawing.Point(167, 31);
            this.btnCustomerType.Name = "btnCustomerType";
            this.btnCustomerType.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnCustomerType.SideImage = null;
            this.btnCustomerType.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCustomerType.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnCustomerType.Size = new System.Drawing.Size(123, 58);
            this.btnCustomerType.TabIndex = 0;
            this.btnCustomerType.Text = "客户类型";
            this.btnCustomerType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCustomerType.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnCustomerType.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnCustomerType.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnCustomerType_ClickButtonArea);
            // 
            // btnImportCustomer
            // 
            cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems5.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnImportCustomer.ColorFillBlend = cBlendItems5;
            this.btnImportCustomer.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnImportCustomer.Corners.All = ((short)(6));
            this.btnImportCustomer.Corners.LowerLeft = ((short)(6));
            this.btnImportCustomer.Corners.LowerRight = ((short)(6));
            this.btnImportCustomer.Corners.UpperLeft = ((short)(6));
            this.btnImportCustomer.Corners.UpperRight = ((short)(6));
            this.btnImportCustomer.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnImportCustomer.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints5.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints5.CenterPoint")));
            cFocalPoints5.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints5.FocusScales")));
            this.btnImportCustomer.FocalPoints = cFocalPoints5;
            this.btnImportCustomer.Image = ((System.Drawing.Image)(resources.GetObject("btnImportCustomer.Image")));
            this.btnImportCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportCustomer.ImageIndex = 0;
            this.btnImportCustomer.ImageSize = new System.Drawing.Size(32, 32);
            this.btnImportCustomer.Location = new System.Drawing.Point(464, 134);
            this.btnImportCustomer.Name = "btnImportCustomer";
            this.btnImportCustomer.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnImportCustomer.SideImage = null;
            this.btnImportCustomer.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportCustomer.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnImportCustomer.Size = new System.Drawing.Size(147, 58);
            this.btnImportCustomer.TabIndex = 0;
            this.btnImportCustomer.Text = "导入Excel客户资料";
            this.btnImportCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnImportCustomer.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnImportCustomer.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnImportCustomer_ClickButtonArea);
            // 
            // btnDelivingAlarm
            // 
            cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems6.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnDelivingAlarm.ColorFillBlend = cBlendItems6;
            this.btnDelivingAlarm.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnDelivingAlarm.Corners.All = ((short)(6));
            this.btnDelivingAlarm.Corners.LowerLeft = ((short)(6));
            this.btnDelivingAlarm.Corners.LowerRight = ((short)(6));
            this.btnDelivingAlarm.Corners.UpperLeft = ((short)(6));
            this.btnDelivingAlarm.Corners.UpperRight = ((short)(6));
            this.btnDelivingAlarm.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnDelivingAlarm.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints6.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints6.CenterPoint")));
            cFocalPoints6.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints6.FocusScales")));
            this.btnDelivingAlarm.FocalPoints = cFocalPoints6;
            this.btnDelivingAlarm.Image = ((System.Drawing.Image)(resources.GetObject("btnDelivingAlarm.Image")));
            this.btnDelivingAlarm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelivingAlarm.ImageIndex = 0;
            this.btnDelivingAlarm.Imagelist = this.imageList_BasicInfo;
            this.btnDelivingAlarm.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDelivingAlarm.Location = new System.Drawing.Point(320, 134);
            this.btnDelivingAlarm.Name = "btnDelivingAlarm";
            this.btnDelivingAlarm.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnDelivingAlarm.SideImage = null;
            this.btnDelivingAlarm.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelivingAlarm.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnDelivingAlarm.Size = new System.Drawing.Size(123, 58);
            this.btnDelivingAlarm.TabIndex = 0;
            this.btnDelivingAlarm.Text = "送货提醒设置";
            this.btnDelivingAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelivingAlarm.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnDelivingAlarm.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnDelivingAlarm.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnDelivingAlarm_ClickButtonArea);
            // 
            // btnDiscount
            // 
            cBlendItems7.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems7.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnDiscount.ColorFillBlend = cBlendItems7;
            this.btnDiscount.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnDiscount.Corners.All = ((short)(6));
            this.btnDiscount.Corners.LowerLeft = ((short)(6));
            this.btnDiscount.Corners.LowerRight = ((short)(6));
            this.btnDiscount.Corners.UpperLeft = ((short)(6));
            this.btnDiscount.Corners.UpperRight = ((short)(6));
            this.btnDiscount.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnDiscount.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints7.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints7.CenterPoint")));
            cFocalPoints7.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints7.FocusScales")));
            this.btnDiscount.FocalPoints = cFocalPoints7;
            this.btnDiscount.Image = ((System.Drawing.Image)(resources.GetObject("btnDiscount.Image")));
            this.btnDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiscount.ImageIndex = 0;
            this.btnDiscount.Imagelist = this.imageList_BasicInfo;
            this.btnDiscount.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDiscount.Location = new System.Drawing.Point(16, 230);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnDiscount.SideImage = null;
            this.btnDiscount.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDiscount.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnDiscount.Size = new System.Drawing.Size(123, 58);
            this.btnDiscount.TabIndex = 0;
            this.btnDiscount.Text = "数量折扣设置";
            this.btnDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDiscount.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnDiscount.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnDiscount.Visible = false;
            this.btnDiscount.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnDiscount_ClickButtonArea);
            // 
            // btnShopInfo
            // 
            cBlendItems8.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems8.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnShopInfo.ColorFillBlend = cBlendItems8;
            this.btnShopInfo.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnShopInfo.Corners.All = ((short)(6));
            this.btnShopInfo.Corners.LowerLeft = ((short)(6));
            this.btnShopInfo.Corners.LowerRight = ((short)(6));
            this.btnShopInfo.Corners.UpperLeft = ((short)(6));
            this.btnShopInfo.Corners.UpperRight = ((short)(6));
            this.btnShopInfo.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnShopInfo.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints8.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints8.CenterPoint")));
            cFocalPoints8.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints8.FocusScales")));
            this.btnShopInfo.FocalPoints = cFocalPoints8;
            this.btnShopInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnShopInfo.Image")));
            this.btnShopInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShopInfo.ImageIndex = 0;
            this.btnShopInfo.Imagelist = this.imageList_BasicInfo;
            this.btnShopInfo.ImageSize = new System.Drawing.Size(32, 32);
            this.btnShopInfo.Location = new System.Drawing.Point(167, 134);
            this.btnShopInfo.Name = "btnShopInfo";
            this.btnShopInfo.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnShopInfo.SideImage = null;
            this.btnShopInfo.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShopInfo.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnShopInfo.Size = new System.Drawing.Size(123, 58);
            this.btnShopInfo.TabIndex = 0;
            this.btnShopInfo.Text = "分店信息";
            this.btnShopInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShopInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnShopInfo.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnShopInfo.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnShopInfo_ClickButtonArea);
            // 
            // btnDeliverMan
            // 
            cBlendItems9.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.White,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))),
        System.Drawing.Color.White};
            cBlendItems9.iPoint = new float[] {
        0F,
        0.9175627F,
        1F};
            this.btnDeliverMan.ColorFillBlend = cBlendItems9;
            this.btnDeliverMan.ColorFillSolid = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnDeliverMan.Corners.All = ((short)(6));
            this.btnDeliverMan.Corners.LowerLeft = ((short)(6));
            this.btnDeliverMan.Corners.LowerRight = ((short)(6));
            this.btnDeliverMan.Corners.UpperLeft = ((short)(6));
            this.btnDeliverMan.Corners.UpperRight = ((short)(6));
            this.btnDeliverMan.FillType = CButtonLib.CButton.eFillType.LinearGradient;
            this.btnDeliverMan.FillTypeLinear = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            cFocalPoints9.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints9.CenterPoint")));
            cFocalPoints9.FocusScales = ((System.Drawing.PointF)(resources.GetObject("cFocalPoints9.FocusScales")));
            this.btnDeliverMan.FocalPoints = cFocalPoints9;
            this.btnDeliverMan.Image = ((System.Drawing.Image)(resources.GetObject("btnDeliverMan.Image")));
            this.btnDeliverMan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeliverMan.ImageIndex = 0;
            this.btnDeliverMan.Imagelist = this.imageList_BasicInfo;
            this.btnDeliverMan.ImageSize = new System.Drawing.Size(32, 32);
            this.btnDeliverMan.Location = new System.Drawing.Point(16, 134);
            this.btnDeliverMan.Name = "btnDeliverMan";
            this.btnDeliverMan.Shape = CButtonLib.CButton.eShape.Rounded;
            this.btnDeliverMan.SideImage = null;
            this.btnDeliverMan.SideImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeliverMan.SideImageSize = new System.Drawing.Size(48, 48);
            this.btnDeliverMan.Size = new System.Drawing.Size(123, 58);
            this.btnDeliverMan.TabIndex = 0;
            this.btnDeliverMan.Text = "送货员信息";
            this.btnDeliverMan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeliverMan.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.btnDeliverMan.TextMargin = new System.Windows.Forms.Padding(0);
            this.btnDeliverMan.ClickButtonArea += new CButtonLib.CButton.ClickButtonAreaEventHandler(this.btnDeliverMan_ClickButtonArea);
            // 
            // FrmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 482);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TabText = "基本信息管理";
            this.Text = "基本信息管理";
            this.Load += new System.EventHandler(this.FrmParameters_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CButtonLib.CButton btnCustomerArea;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ImageList imageList_BasicInfo;
        private CButtonLib.CButton btnCustomerType;
        private CButtonLib.CButton btnManufacture;
        private CButtonLib.CButton btnProductType;
        private CButtonLib.CButton btnDeliverMan;
        private CButtonLib.CButton btnShopInfo;
        private CButtonLib.CButton btnDelivingAlarm;
        private CButtonLib.CButton btnDiscount;
        private CButtonLib.CButton btnImportCustomer;
    }
}
