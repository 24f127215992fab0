/*
 * A Windows form that lists the products of the type chosen in the top combo in a paged grid and
 * edits one product at a time in the box docked below it. On load it fills the manufacturer and
 * type lists, binds the grid and empties the box, and only then hooks the combo and grid events.
 * The field editID is shared by ClearEdit, LoadEdit, SaveProduct and the delete handler: empty
 * means the next save inserts, and a value means it updates that product. Toolbar buttons reuse
 * the grid handlers, and Portal.gc.HasFunction decides which actions are enabled.
 */
namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.Pager.WinControl;

    /// <summary>
    /// 产品管理: the products of the chosen product type. A product is added, changed and deleted
    /// in the edit box below the grid; add, change and delete are gated by the "Product/..."
    /// function permissions.
    /// </summary>
    public class FrmProduct : BaseForm
    {
        /// <summary>
        /// ID of the product loaded into the edit box; empty while a new product is being entered.
        /// </summary>
        private string editID = string.Empty;

        internal WinGridViewPager winGridViewPager1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbClose;
        private Panel panelTop;
        private Label lblType;
        internal ComboBox cmbType;
        private GroupBox grpEdit;
        private Label lblEditType;
        internal ComboBox cmbEditType;
        private Label lblName;
        internal TextBox txtName;
        private Label lblSpecification;
        internal TextBox txtSpecification;
        private Label lblModel;
        internal TextBox txtModel;
        private Label lblManufacture;
        internal ComboBox cmbManufacture;
        private Label lblOfferPrice;
        internal NumEdit txtOfferPrice;
        private Label lblAdvisePrice;
        internal NumEdit txtAdvisePrice;
        private Label lblSalePrice;
        internal NumEdit txtSalePrice;
        private Label lblNote;
        internal TextBox txtNote;
        private Button btnSave;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private IContainer components = null;

        public FrmProduct()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the grid's type filter and the edit box's type list from the same product type
        /// list, then reselects the filter's previous text. On the first load that text is empty,
        /// FindStringExact gives -1, and the first type is chosen. With no types at all the index
        /// stays -1 and the filter text stays empty.
        /// </summary>
        private void InitProductType()
        {
            string current = this.cmbType.Text;
            this.cmbType.Items.Clear();
            this.cmbEditType.Items.Clear();
            foreach (ProductTypeInfo item in BLLFactory<ProductType>.Instance.GetAll())
            {
                this.cmbType.Items.Add(item.Name);
                this.cmbEditType.Items.Add(item.Name);
            }
            int index = this.cmbType.FindStringExact(current);
            if (index < 0 && this.cmbType.Items.Count > 0)
            {
                index = 0;
            }
            // The load handler sets this before it subscribes cmbType_SelectedIndexChanged, so on
            // first load this does not rebind the grid; the load handler binds it itself.
            this.cmbType.SelectedIndex = index;
        }

        /// <summary>
        /// The first item is a blank entry with an empty value. ClearEdit and LoadEdit select index
        /// 0 as "no manufacturer", so this method has to run before either of them.
        /// </summary>
        private void InitManufacture()
        {
            this.cmbManufacture.Items.Clear();
            this.cmbManufacture.Items.Add(new CListItem("", ""));
            foreach (ManufactureInfo item in BLLFactory<Manufacture>.Instance.GetAll())
            {
                this.cmbManufacture.Items.Add(new CListItem(item.Name, item.ID));
            }
        }

        /// <summary>
        /// Lists the products of the type chosen above the grid.
        /// </summary>
        internal void BindData()
        {
            // ID and Manufacture_ID get aliases but are not in DisplayColumns. The edit and delete
            // handlers read the ID cell of the selected rows.
            this.winGridViewPager1.DisplayColumns = "ProductType,ProductName,Specification,Model,OfferPrice,AdvisePrive,SalePrice,Manufacture,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("ProductType", "产品类型");
            this.winGridViewPager1.AddColumnAlias("ProductName", "产品名称");
            this.winGridViewPager1.AddColumnAlias("Specification", "规格");
            this.winGridViewPager1.AddColumnAlias("Model", "型号");
            this.winGridViewPager1.AddColumnAlias("OfferPrice", "进货价");
            this.winGridViewPager1.AddColumnAlias("AdvisePrive", "建议零售价");
            this.winGridViewPager1.AddColumnAlias("SalePrice", "零售价");
            this.winGridViewPager1.AddColumnAlias("Manufacture", "生产厂家");
            this.winGridViewPager1.AddColumnAlias("Manufacture_ID", "生产厂家ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            // The filter text is passed as is; it is empty when no type exists.
            this.winGridViewPager1.DataSource = BLLFactory<Product>.Instance.GetAllProductByType(this.cmbType.Text);
        }

        /// <summary>
        /// Empties the edit box for a new product of the type shown in the grid.
        /// </summary>
        private void ClearEdit()
        {
            this.editID = string.Empty;
            this.grpEdit.Text = "新建产品";
            // When the grid's type is missing from the edit list, this sets index -1. SaveProduct
            // then stops with the "choose a type" warning.
            this.cmbEditType.SelectedIndex = this.cmbEditType.FindStringExact(this.cmbType.Text);
            this.txtName.Text = "";
            this.txtSpecification.Text = "";
            this.txtModel.Text = "";
            this.cmbManufacture.SelectedIndex = this.cmbManufacture.Items.Count > 0 ? 0 : -1;
            this.txtOfferPrice.Text = "";
            this.txtAdvisePrice.Text = "";
            this.txtSalePrice.Text = "";
            this.txtNote.Text = "";
            // Save follows the add permission here and the modify permission in LoadEdit, so the
            // button matches whatever the box holds.
            this.btnSave.Enabled = Portal.gc.HasFunction("Product/Add");
        }

        /// <summary>
        /// Loads the product into the edit box to be changed.
        /// </summary>
        private void LoadEdit(string id)
        {
            // When the product is gone, the box and editID are left as they were.
            ProductInfo info = BLLFactory<Product>.Instance.FindByID(id);
            if (info == null)
            {
                return;
            }
            this.editID = info.ID;
            this.grpEdit.Text = "修改产品";
            // A product whose type has since been removed from the type list keeps its type.
            if (this.cmbEditType.FindStringExact(info.ProductType) < 0)
            {
                this.cmbEditType.Items.Add(info.ProductType);
            }
            this.cmbEditType.SelectedIndex = this.cmbEditType.FindStringExact(info.ProductType);
            this.txtName.Text = info.ProductName;
            this.txtSpecification.Text = info.Specification;
            this.txtModel.Text = info.Model;
            // Starts from the blank entry. A product with an empty Manufacture_ID is never matched
            // to an item, because of the IsNullOrEmpty test, and stays blank.
            this.cmbManufacture.SelectedIndex = 0;
            foreach (CListItem item in this.cmbManufacture.Items)
            {
                if (item.Value == info.Manufacture_ID && !string.IsNullOrEmpty(item.Value))
                {
                    this.cmbManufacture.SelectedItem = item;
                }
            }
            // Prices are shown with two decimals, e.g. 12.5 becomes "12.50".
            this.txtOfferPrice.Text = info.OfferPrice.ToString("f2");
            this.txtAdvisePrice.Text = info.AdvisePrive.ToString("f2");
            this.txtSalePrice.Text = info.SalePrice.ToString("f2");
            this.txtNote.Text = info.Note;
            this.btnSave.Enabled = Portal.gc.HasFunction("Product/Modify");
        }

        /// <summary>
        /// An empty box counts as 0; text that is not a number gives false.
        /// </summary>
        private static bool ReadMoney(TextBox box, out decimal value)
        {
            value = 0;
            // value is set to 0 first, so an empty box gives true and 0. "12.5" gives 12.5, and
            // "abc" gives false.
            return box.Text.Trim().Length == 0 || decimal.TryParse(box.Text.Trim(), out value);
        }

        /// <summary>
        /// Adds the product of the edit box, or saves the changes to the one loaded into it. A
        /// product needs a type and a name, and no other product of that type may have the name
        /// (orders pick products by type and name). Returns false, after a warning, when it is
        /// not saved.
        /// </summary>
        internal bool SaveProduct()
        {
            string type = this.cmbEditType.Text;
            string name = this.txtName.Text.Trim();
            decimal offerPrice, advisePrice, salePrice;
            if (type.Length == 0)
            {
                MessageUtil.ShowWarning("请选择产品类型（产品类型在基本信息管理中添加）");
                this.cmbEditType.Focus();
                return false;
            }
            if (name.Length == 0)
            {
                MessageUtil.ShowWarning("请输入产品名称");
                this.txtName.Focus();
                return false;
            }
            // The reads stop at the first box that fails, so one warning covers all three prices.
            if (!ReadMoney(this.txtOfferPrice, out offerPrice) || !ReadMoney(this.txtAdvisePrice, out advisePrice) || !ReadMoney(this.txtSalePrice, out salePrice))
            {
                MessageUtil.ShowWarning("价格请输入数字");
                return false;
            }
            // The lookup runs with the trimmed name. When it finds the product already loaded in
            // the box, the IDs match and the save goes on.
            ProductInfo same = BLLFactory<Product>.Instance.GetProductByTypeAndName(type, name);
            if (same != null && same.ID != this.editID)
            {
                MessageUtil.ShowWarning(string.Format("产品类型“{0}”中已有产品“{1}”", type, name));
                this.txtName.Focus();
                return false;
            }

            // Changes are applied to a fresh copy from the store, so stored fields that the box
            // does not show keep their values. A null copy means the product was deleted after it
            // was loaded.
            ProductInfo info = string.IsNullOrEmpty(this.editID) ? new ProductInfo() : BLLFactory<Product>.Instance.FindByID(this.editID);
            if (info == null)
            {
                MessageUtil.ShowWarning("该产品已被删除");
                this.ClearEdit();
                this.BindData();
                return false;
            }
            info.ProductType = type;
            info.ProductName = name;
            info.Specification = this.txtSpecification.Text.Trim();
            info.Model = this.txtModel.Text.Trim();
            CListItem manufacture = this.cmbManufacture.SelectedItem as CListItem;
            info.Manufacture = manufacture == null ? "" : manufacture.Text;
            info.Manufacture_ID = manufacture == null ? "" : manufacture.Value;
            info.OfferPrice = offerPrice;
            info.AdvisePrive = advisePrice;
            info.SalePrice = salePrice;
            info.Note = this.txtNote.Text.Trim();
            info.LastUpdated = DateTime.Now;

            bool saved;
            if (string.IsNullOrEmpty(this.editID))
            {
                // A new product gets a new GUID string as its ID before it is inserted.
                info.ID = Guid.NewGuid().ToString();
                saved = BLLFactory<Product>.Instance.Insert(info);
            }
            else
            {
                saved = BLLFactory<Product>.Instance.Update(info, info.ID);
            }
            if (!saved)
            {
                MessageUtil.ShowError("保存失败");
                return false;
            }
            // The grid turns to the saved product's type, so the product is in view.
            this.cmbType.SelectedIndex = this.cmbType.FindStringExact(type);
            // Changing cmbType above fires cmbType_SelectedIndexChanged. editID is still set
            // during an update, so the handler does not clear the box. ClearEdit runs last and
            // resets the box to the type now shown in the grid.
            this.BindData();
            this.ClearEdit();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmProduct_Load(object sender, EventArgs e)
        {
            // The order matters: the manufacturer list must exist before ClearEdit selects index
            // 0, and the types must be loaded before the grid binds to cmbType.Text.
            this.InitManufacture();
            this.InitProductType();
            this.BindData();
            this.ClearEdit();
            this.cmbType.SelectedIndexChanged += new EventHandler(this.cmbType_SelectedIndexChanged);
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnStartExport += new EventHandler(this.winGridViewPager1_OnStartExport);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            this.winGridViewPager1.OnEditSelected += new EventHandler(this.winGridViewPager1_OnEditSelected);
            this.winGridViewPager1.OnAddNew += new EventHandler(this.winGridViewPager1_OnAddNew);
            // Without the delete permission the grid's delete event is never subscribed. The
            // toolbar delete button, which calls the handler directly, is disabled below.
            if (Portal.gc.HasFunction("Product/Delete"))
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.winGridViewPager1_OnDeleteSelected);
            }
            this.tsbNew.Enabled = Portal.gc.HasFunction("Product/Add");
            this.tsbEdit.Enabled = Portal.gc.HasFunction("Product/Modify");
            this.tsbDelete.Enabled = Portal.gc.HasFunction("Product/Delete");
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.winGridViewPager1 = new WinGridViewPager();
            this.toolStrip1 = new ToolStrip();
            this.tsbNew = new ToolStripButton();
            this.tsbEdit = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbClose = new ToolStripButton();
            this.panelTop = new Panel();
            this.lblType = new Label();
            this.cmbType = new ComboBox();
            this.grpEdit = new GroupBox();
            this.lblEditType = new Label();
            this.cmbEditType = new ComboBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblSpecification = new Label();
            this.txtSpecification = new TextBox();
            this.lblModel = new Label();
            this.txtModel = new TextBox();
            this.lblManufacture = new Label();
            this.cmbManufacture = new ComboBox();
            this.lblOfferPrice = new Label();
            this.txtOfferPrice = new NumEdit();
            this.lblAdvisePrice = new Label();
            this.txtAdvisePrice = new NumEdit();
            this.lblSalePrice = new Label();
            this.txtSalePrice = new NumEdit();
            this.lblNote = new Label();
            this.txtNote = new TextBox();
            this.btnSave = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStrip1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 2;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbNew, this.tsbEdit, this.tsbDelete, this.toolStripSeparator1, this.tsbClose });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.tsbNew.Image = Properties.Resources.NEW;
            this.tsbNew.ImageTransparentColor = Color.Silver;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Text = "新建";
            this.tsbNew.Click += new EventHandler(this.tsbNew_Click);
            this.tsbEdit.Image = Properties.Resources.edit;
            this.tsbEdit.ImageTransparentColor = Color.Silver;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Text = "修改";
            this.tsbEdit.Click += new EventHandler(this.tsbEdit_Click);
            this.tsbDelete.Image = Properties.Resources.DELETE;
            this.tsbDelete.ImageTransparentColor = Color.Silver;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new EventHandler(this.tsbDelete_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.tsbClose.Image = Properties.Resources.CLOSE;
            this.tsbClose.ImageTransparentColor = Color.Silver;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "关闭窗口";
            this.tsbClose.Click += new EventHandler(this.tsbClose_Click);
            this.panelTop.Controls.Add(this.lblType);
            this.panelTop.Controls.Add(this.cmbType);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(557, 30);
            this.panelTop.TabIndex = 1;
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(8, 9);
            this.lblType.Name = "lblType";
            this.lblType.Text = "产品类型：";
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Location = new Point(72, 5);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(150, 20);
            this.cmbType.TabIndex = 0;
            this.grpEdit.Controls.AddRange(new Control[] {
                this.lblEditType, this.cmbEditType, this.lblName, this.txtName, this.lblSpecification, this.txtSpecification,
                this.lblModel, this.txtModel, this.lblManufacture, this.cmbManufacture, this.lblOfferPrice, this.txtOfferPrice,
                this.lblAdvisePrice, this.txtAdvisePrice, this.lblSalePrice, this.txtSalePrice, this.lblNote, this.txtNote, this.btnSave });
            this.grpEdit.Dock = DockStyle.Bottom;
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new Size(557, 112);
            this.grpEdit.TabIndex = 3;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "新建产品";
            AddField(this.lblEditType, "产品类型", this.cmbEditType, 0, 18, 0);
            this.cmbEditType.DropDownStyle = ComboBoxStyle.DropDownList;
            AddField(this.lblName, "产品名称", this.txtName, 1, 18, 1);
            AddField(this.lblSpecification, "规格", this.txtSpecification, 2, 18, 2);
            AddField(this.lblModel, "型号", this.txtModel, 3, 18, 3);
            AddField(this.lblOfferPrice, "进货价", this.txtOfferPrice, 0, 45, 4);
            this.txtOfferPrice.InputType = NumEdit.NumEditType.Currency;
            AddField(this.lblAdvisePrice, "建议零售价", this.txtAdvisePrice, 1, 45, 5);
            this.txtAdvisePrice.InputType = NumEdit.NumEditType.Currency;
            AddField(this.lblSalePrice, "零售价", this.txtSalePrice, 2, 45, 6);
            this.txtSalePrice.InputType = NumEdit.NumEditType.Currency;
            AddField(this.lblManufacture, "生产厂家", this.cmbManufacture, 3, 45, 7);
            this.cmbManufacture.DropDownStyle = ComboBoxStyle.DropDownList;
            AddField(this.lblNote, "备注", this.txtNote, 0, 72, 8);
            this.txtNote.Width = 330;
            this.btnSave.Location = new Point(480, 76);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 4;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(672, 493);
            // The grid fills what the docked bars and the edit box leave.
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.grpEdit);
            base.Controls.Add(this.panelTop);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmProduct";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "产品管理";
            this.Text = "产品管理";
            base.Load += new EventHandler(this.FrmProduct_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Rebinds only the grid; the type and manufacturer lists are not reloaded.
        /// </summary>
        public override void RefreshForm()
        {
            this.BindData();
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BindData();
            // A product loaded for change stays in the box when the filter moves to another type.
            // An empty box is reset so its type follows the filter.
            if (string.IsNullOrEmpty(this.editID))
            {
                this.ClearEdit();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveProduct();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // The toolbar buttons call the grid handlers directly with null sender and args, which
            // those handlers do not use.
            this.winGridViewPager1_OnDeleteSelected(null, null);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            this.winGridViewPager1_OnEditSelected(null, null);
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            this.winGridViewPager1_OnAddNew(null, null);
        }

        private void winGridViewPager1_OnAddNew(object sender, EventArgs e)
        {
            this.ClearEdit();
            this.txtName.Focus();
        }

        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
                return;
            }
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                // Each selected row is deleted by its ID cell. When the row loaded in the box is
                // among them, the box is emptied so that a later save cannot target it. The grid
                // is rebound once, after all the deletes.
                string id = dr.Cells["ID"].Value.ToString();
                BLLFactory<Product>.Instance.Delete(id);
                if (id == this.editID)
                {
                    this.ClearEdit();
                }
            }
            this.BindData();
        }

        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // Only the first selected row is loaded, because of the break; with no selection
            // nothing happens.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                this.LoadEdit(dr.Cells["ID"].Value.ToString());
                this.txtName.Focus();
                break;
            }
        }

        private void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void winGridViewPager1_OnStartExport(object sender, EventArgs e)
        {
            // Hands the pager the full product list of the chosen type for export.
            this.winGridViewPager1.AllToExport = BLLFactory<Product>.Instance.GetAllProductByType(this.cmbType.Text);
        }
    }
}
