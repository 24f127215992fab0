/*
 * Shows the current shop's stock, lets the user enter a stock receipt, and lists past receipts,
 * each on its own tab. FrmStock_Load fills the product-type list, clears the edit box and binds
 * the stock and receipt grids before it attaches the grid events and enables the toolbar buttons
 * each permission allows. editID is shared by LoadEdit, SaveStockWarning, ClearEdit and the delete
 * handler, and it ties the edit box to one stock row. storageLines and lvLines are kept
 * index-aligned: AddLine appends to both, the remove button deletes the same index from both, and
 * SaveStorage sends the list to the business layer and then empties both.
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
    /// 库存管理: the current shop's stock with its low and high warnings (a stock row's marks and
    /// note are changed in the edit box, a row can be deleted); 入库: a receipt of product lines
    /// that raises the stock; 入库记录: the shop's receipts and the lines of the chosen one.
    /// Changes are gated by the "Stock/..." function permissions.
    /// </summary>
    public class FrmStock : BaseForm
    {
        /// <summary>
        /// ID of the stock row loaded into the edit box; empty while none is.
        /// </summary>
        private string editID = string.Empty;

        /// <summary>
        /// The lines of the receipt being entered, in the order of lvLines.
        /// </summary>
        private readonly List<StorageDetailInfo> storageLines = new List<StorageDetailInfo>();

        /// <summary>
        /// Controls created and laid out in InitializeComponent.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbClose;
        internal TabControl tabControl1;
        internal TabPage tabStock;
        private TabPage tabStorage;
        private TabPage tabHistory;
        internal Label lblWarning;
        internal WinGridViewPager winGridViewPager1;
        private GroupBox grpEdit;
        private Label lblProduct;
        private Label lblProductName;
        private Label lblLowWarning;
        internal NumEdit txtLowWarning;
        private Label lblHighWarning;
        internal NumEdit txtHighWarning;
        private Label lblNote;
        internal TextBox txtNote;
        private Button btnSave;
        private Panel panelLine;
        private Label lblProductType;
        internal ComboBox cmbProductType;
        private Label lblStorageProduct;
        internal ComboBox cmbProduct;
        private Label lblQuantity;
        internal NumEdit txtQuantity;
        private Button btnAddLine;
        private Button btnRemoveLine;
        internal ListView lvLines;
        private Panel panelSave;
        private Label lblStorageNote;
        internal TextBox txtStorageNote;
        private Button btnSaveStorage;
        internal WinGridViewPager winGridViewPager2;
        internal WinGridViewPager winGridViewPager3;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        public FrmStock()
        {
            // Only builds the controls and hooks FrmStock_Load; no data is bound until the form
            // loads.
            this.InitializeComponent();
        }

        /// <summary>
        /// Lists a page of the shop's stock and shows whether any row is at its low or high mark.
        /// </summary>
        internal void BindData()
        {
            // The aliases give Chinese captions to StockInfo properties; DisplayColumns picks the
            // ones shown and their order.
            this.winGridViewPager1.DisplayColumns = "ProductName,StockAmount,StockMoney,SaleMoney,LowWarning,HighWarning,Note,LastUpdated";
            this.winGridViewPager1.AddColumnAlias("ID", "编号");
            this.winGridViewPager1.AddColumnAlias("Product_ID", "产品ID");
            this.winGridViewPager1.AddColumnAlias("ProductName", "产品名称");
            this.winGridViewPager1.AddColumnAlias("StockAmount", "库存数量");
            this.winGridViewPager1.AddColumnAlias("StockMoney", "库存金额");
            this.winGridViewPager1.AddColumnAlias("SaleMoney", "销售金额");
            this.winGridViewPager1.AddColumnAlias("LowWarning", "库存下限");
            this.winGridViewPager1.AddColumnAlias("HighWarning", "库存上限");
            this.winGridViewPager1.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager1.AddColumnAlias("Note", "备注");
            this.winGridViewPager1.AddColumnAlias("LastUpdated", "更新日期");
            // Only the page described by PagerInfo is fetched, for the current shop; because the
            // source holds StockInfo items, ColorRows can read each row's DataBoundItem as
            // StockInfo.
            List<StockInfo> list = BLLFactory<Stock>.Instance.GetAll(Portal.gc.CurrentShop.ID, this.winGridViewPager1.PagerInfo);
            this.winGridViewPager1.DataSource = new SortableBindingList<StockInfo>(list);

            // The warnings cover every stock row of the shop, not only this page.
            List<string> warnings = new List<string>();
            // Each check is a separate query, and both can be true at once. With both true the
            // label reads "库存告警：有产品库存已降到下限；有产品库存已达到上限" in red; with neither it reads "库存正常" in the
            // normal text colour.
            if (BLLFactory<Stock>.Instance.CheckStockLowWarning(Portal.gc.CurrentShop.ID))
            {
                warnings.Add("有产品库存已降到下限");
            }
            if (BLLFactory<Stock>.Instance.CheckStockHighWarning(Portal.gc.CurrentShop.ID))
            {
                warnings.Add("有产品库存已达到上限");
            }
            this.lblWarning.Text = warnings.Count > 0 ? "库存告警：" + string.Join("；", warnings.ToArray()) : "库存正常";
            this.lblWarning.ForeColor = warnings.Count > 0 ? Color.Red : SystemColors.ControlText;
            // BindData runs on every page change, refresh and save, so the handler is removed
            // before it is added, which keeps exactly one subscription instead of one per earlier
            // bind.
            this.winGridViewPager1.dataGridView1.DataBindingComplete -= this.dataGridView1_DataBindingComplete;
            this.winGridViewPager1.dataGridView1.DataBindingComplete += this.dataGridView1_DataBindingComplete;
            // On the first call the handler is attached only after DataSource is set, so the rows
            // are coloured directly as well.
            this.ColorRows();
        }

        /// <summary>
        /// Reapplies the row colours whenever the grid finishes binding.
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.ColorRows();
        }

        /// <summary>
        /// Marks the rows at their low mark red and those at their high mark yellow, by the same
        /// rules as CheckStockLowWarning and CheckStockHighWarning.
        /// </summary>
        private void ColorRows()
        {
            // Example: LowWarning 5 with StockAmount 5 gives pink. A LowWarning of -1 never gives
            // pink, and a HighWarning of 0 never gives yellow. A row that meets both rules gets
            // pink, because the low rule is checked first.
            foreach (DataGridViewRow row in this.winGridViewPager1.dataGridView1.Rows)
            {
                // Rows not bound to a StockInfo are skipped.
                StockInfo item = row.DataBoundItem as StockInfo;
                if (item == null)
                {
                    continue;
                }
                if (item.LowWarning >= 0 && item.StockAmount <= item.LowWarning)
                {
                    row.DefaultCellStyle.BackColor = Color.LightPink;
                }
                else if (item.HighWarning > 0 && item.StockAmount >= item.HighWarning)
                {
                    row.DefaultCellStyle.BackColor = Color.LightYellow;
                }
            }
        }

        /// <summary>
        /// Lists a page of the shop's receipts and the lines of the selected one.
        /// </summary>
        private void BindStorage()
        {
            this.winGridViewPager2.DisplayColumns = "CreateDate,Operator,Note";
            this.winGridViewPager2.AddColumnAlias("ID", "编号");
            this.winGridViewPager2.AddColumnAlias("CreateDate", "入库日期");
            this.winGridViewPager2.AddColumnAlias("Operator", "操作员");
            this.winGridViewPager2.AddColumnAlias("Shop_ID", "分店ID");
            this.winGridViewPager2.AddColumnAlias("Note", "备注");
            this.winGridViewPager2.AddColumnAlias("LastUpdated", "更新日期");
            // Fetches only the current page of the current shop's receipts.
            this.winGridViewPager2.DataSource = BLLFactory<Storage>.Instance.GetAll(Portal.gc.CurrentShop.ID, this.winGridViewPager2.PagerInfo);
            // The selected receipt may have changed after rebinding, so its lines are reloaded.
            this.ShowStorageDetail();
        }

        /// <summary>
        /// Shows the lines of the receipt selected in the receipt grid (none when none is).
        /// </summary>
        internal void ShowStorageDetail()
        {
            this.winGridViewPager3.DisplayColumns = "ProductType,ProductName,Quantity,StockMoney,SaleMoney,Note";
            this.winGridViewPager3.AddColumnAlias("ProductType", "产品类型");
            this.winGridViewPager3.AddColumnAlias("ProductName", "产品名称");
            this.winGridViewPager3.AddColumnAlias("Quantity", "数量");
            this.winGridViewPager3.AddColumnAlias("StockMoney", "进货金额");
            this.winGridViewPager3.AddColumnAlias("SaleMoney", "销售金额");
            this.winGridViewPager3.AddColumnAlias("Note", "备注");
            DataGridViewRow row = this.winGridViewPager2.dataGridView1.CurrentRow;
            // With no current row an empty ID is passed, so the detail grid shows the lines for
            // that ID.
            string id = row == null ? "" : row.Cells["ID"].Value.ToString();
            this.winGridViewPager3.DataSource = BLLFactory<Storage>.Instance.GetStorageDetail(id);
        }

        private void InitProductType()
        {
            this.cmbProductType.Items.Clear();
            // Type names are added as plain strings; cmbProductType_SelectedIndexChanged sends the
            // chosen text to GetAllProductByType.
            foreach (ProductTypeInfo item in BLLFactory<ProductType>.Instance.GetAll())
            {
                this.cmbProductType.Items.Add(item.Name);
            }
            // The product list belongs to the previously chosen type, so it is emptied until a
            // type is picked.
            this.cmbProduct.Items.Clear();
        }

        private void cmbProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Emptied first so products of the previous type do not remain.
            this.cmbProduct.Items.Clear();
            foreach (DataRow row in BLLFactory<Product>.Instance.GetAllProductByType(this.cmbProductType.Text).Rows)
            {
                // The product ID is kept as the item's Value, which AddLine reads to look the
                // product up.
                this.cmbProduct.Items.Add(new CListItem(row["ProductName"].ToString(), row["ID"].ToString()));
            }
        }

        private void ClearEdit()
        {
            // An empty editID makes SaveStockWarning return false. Disabling Save keeps it off
            // until LoadEdit enables it.
            this.editID = string.Empty;
            this.lblProductName.Text = "（双击库存记录进行修改）";
            this.txtLowWarning.Text = "";
            this.txtHighWarning.Text = "";
            this.txtNote.Text = "";
            this.btnSave.Enabled = false;
        }

        /// <summary>
        /// Loads the stock row's marks and note into the edit box.
        /// </summary>
        internal void LoadEdit(string id)
        {
            // Reads the row from the store rather than the grid. If the row is gone, the edit box
            // keeps whatever it showed before.
            StockInfo info = BLLFactory<Stock>.Instance.FindByID(id);
            if (info == null)
            {
                return;
            }
            this.editID = info.ID;
            this.lblProductName.Text = info.ProductName;
            this.txtLowWarning.Text = info.LowWarning.ToString();
            this.txtHighWarning.Text = info.HighWarning.ToString();
            this.txtNote.Text = info.Note;
            // Save becomes usable only for users with the Stock/Modify function.
            this.btnSave.Enabled = Portal.gc.HasFunction("Stock/Modify");
        }

        /// <summary>
        /// Saves the low and high marks and the note of the loaded stock row. A low mark below 0
        /// turns the low warning off and a high mark of 0 the high one; with both on, the low
        /// mark must not pass the high one. Returns false, after a warning, when nothing is saved.
        /// </summary>
        internal bool SaveStockWarning()
        {
            int low, high;
            // With no row loaded it returns false without any message.
            if (string.IsNullOrEmpty(this.editID))
            {
                return false;
            }
            // Both boxes must hold integers, so an empty box is rejected too. If the low box
            // fails, the high box is not parsed.
            if (!int.TryParse(this.txtLowWarning.Text.Trim(), out low) || !int.TryParse(this.txtHighWarning.Text.Trim(), out high))
            {
                MessageUtil.ShowWarning("库存下限和库存上限请输入整数");
                return false;
            }
            // Example: low 10 with high 5 is rejected. Low 10 with high 0 passes, because 0 turns
            // the high warning off. Low -1 with high 5 passes.
            if (high > 0 && low > high)
            {
                MessageUtil.ShowWarning("库存下限不能大于库存上限");
                this.txtLowWarning.Focus();
                return false;
            }
            // Refetched so the row's other fields are written back as stored and only the marks,
            // the note and LastUpdated change. If the row has been deleted, the form is cleared
            // and rebound.
            StockInfo info = BLLFactory<Stock>.Instance.FindByID(this.editID);
            if (info == null)
            {
                MessageUtil.ShowWarning("该库存记录已被删除");
                this.ClearEdit();
                this.BindData();
                return false;
            }
            info.LowWarning = low;
            info.HighWarning = high;
            info.Note = this.txtNote.Text.Trim();
            info.LastUpdated = DateTime.Now;
            // On failure the edit box keeps its values so the user can retry.
            if (!BLLFactory<Stock>.Instance.Update(info, info.ID))
            {
                MessageUtil.ShowError("保存失败");
                return false;
            }
            this.ClearEdit();
            // Rebinding refreshes the grid, the warning label and the row colours under the new
            // marks.
            this.BindData();
            return true;
        }

        /// <summary>
        /// Adds the chosen product with the quantity typed to the receipt being entered, valued
        /// at the product's offer and sale prices. Returns false, after a warning, when no line is
        /// added.
        /// </summary>
        internal bool AddLine()
        {
            int quantity;
            CListItem item = this.cmbProduct.SelectedItem as CListItem;
            if (item == null)
            {
                MessageUtil.ShowWarning("请选择入库的产品");
                this.cmbProduct.Focus();
                return false;
            }
            // Zero, negative numbers and text are refused.
            if (!int.TryParse(this.txtQuantity.Text.Trim(), out quantity) || quantity <= 0)
            {
                MessageUtil.ShowWarning("请输入入库数量（大于0的整数）");
                this.txtQuantity.Focus();
                return false;
            }
            // The product is reread so the line is priced at the product's current prices.
            ProductInfo product = BLLFactory<Product>.Instance.FindByID(item.Value);
            if (product == null)
            {
                MessageUtil.ShowWarning("该产品已被删除");
                return false;
            }
            StorageDetailInfo line = new StorageDetailInfo();
            line.ID = Guid.NewGuid().ToString();
            line.Product_ID = product.ID;
            line.ProductType = product.ProductType;
            line.ProductName = product.ProductName;
            line.Quantity = quantity;
            // Example: quantity 3, OfferPrice 2.50 and SalePrice 4.00 give StockMoney 7.50 and
            // SaleMoney 12.00.
            line.StockMoney = quantity * product.OfferPrice;
            line.SaleMoney = quantity * product.SalePrice;
            line.LastUpdated = DateTime.Now;
            // Lines are never merged: adding the same product twice gives two lines, each with its
            // own ID.
            this.storageLines.Add(line);

            // The subitems follow lvLines' column order, with the amounts shown to two decimals.
            ListViewItem lvi = new ListViewItem(line.ProductType);
            lvi.SubItems.Add(line.ProductName);
            lvi.SubItems.Add(line.Quantity.ToString());
            lvi.SubItems.Add(line.StockMoney.ToString("f2"));
            lvi.SubItems.Add(line.SaleMoney.ToString("f2"));
            this.lvLines.Items.Add(lvi);
            // Only the quantity is cleared; the chosen product stays for the next line.
            this.txtQuantity.Text = "";
            return true;
        }

        private void btnRemoveLine_Click(object sender, EventArgs e)
        {
            // From the last selected line back, so the indexes of the rest stay valid.
            for (int i = this.lvLines.SelectedIndices.Count - 1; i >= 0; i--)
            {
                int index = this.lvLines.SelectedIndices[i];
                this.storageLines.RemoveAt(index);
                this.lvLines.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Saves the receipt with its lines (Storage.SaveStorage raises the shop's stock by them),
        /// empties it and turns to the stock, which then shows the new amounts. Returns false,
        /// after a message, when it is not saved.
        /// </summary>
        internal bool SaveStorage()
        {
            // An empty receipt is refused.
            if (this.storageLines.Count == 0)
            {
                MessageUtil.ShowWarning("请先添加入库的产品");
                return false;
            }
            // The header carries a new ID, the operator's real name and the current shop; the
            // lines list itself is passed to SaveStorage.
            StorageInfo info = new StorageInfo();
            info.ID = Guid.NewGuid().ToString();
            info.CreateDate = DateTime.Now;
            info.Operator = Portal.gc.LoginInfo.RealName;
            info.Shop_ID = Portal.gc.CurrentShop.ID;
            info.Note = this.txtStorageNote.Text.Trim();
            info.LastUpdated = DateTime.Now;
            bool saved;
            try
            {
                saved = BLLFactory<Storage>.Instance.SaveStorage(info, this.storageLines);
            }
            catch (Exception ex)
            {
                // An exception is logged and handled like a false result, so the user sees the
                // same error and the entered lines stay for a retry.
                LogHelper.Error(ex);
                saved = false;
            }
            if (!saved)
            {
                MessageUtil.ShowError("入库保存失败");
                return false;
            }
            // The list and the view are emptied only after a successful save, and always together.
            this.storageLines.Clear();
            this.lvLines.Items.Clear();
            this.txtStorageNote.Text = "";
            this.BindData();
            this.BindStorage();
            // Both grids are rebound before the stock tab is shown, so it already holds the new
            // amounts.
            this.tabControl1.SelectedTab = this.tabStock;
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

        private void FrmStock_Load(object sender, EventArgs e)
        {
            // The data is bound before the grid events are attached, so the first bind triggers
            // none of the handlers.
            this.InitProductType();
            this.ClearEdit();
            this.BindData();
            this.BindStorage();
            this.winGridViewPager1.ProgressBar = this.toolStripProgressBar1.ProgressBar;
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            this.winGridViewPager1.OnEditSelected += new EventHandler(this.winGridViewPager1_OnEditSelected);
            // Without Stock/Delete the grid's delete request is never wired, and the toolbar
            // delete button is disabled below.
            if (Portal.gc.HasFunction("Stock/Delete"))
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.winGridViewPager1_OnDeleteSelected);
            }
            this.winGridViewPager2.OnPageChanged += new EventHandler(this.winGridViewPager2_OnPageChanged);
            // A refresh of the receipt grid only needs a rebind, so it reuses the page-change
            // handler.
            this.winGridViewPager2.OnRefresh += new EventHandler(this.winGridViewPager2_OnPageChanged);
            this.winGridViewPager2.dataGridView1.SelectionChanged += new EventHandler(this.winGridViewPager2_SelectionChanged);
            this.tsbEdit.Enabled = Portal.gc.HasFunction("Stock/Modify");
            this.tsbDelete.Enabled = Portal.gc.HasFunction("Stock/Delete");
            this.btnSaveStorage.Enabled = Portal.gc.HasFunction("Stock/Add");
        }

        /// <summary>
        /// Builds the toolbar, the three tabs and the status strip, and wires the button clicks and
        /// the Load event. Layout is suspended while children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolStrip1 = new ToolStrip();
            this.tsbEdit = new ToolStripButton();
            this.tsbDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbClose = new ToolStripButton();
            this.tabControl1 = new TabControl();
            this.tabStock = new TabPage();
            this.tabStorage = new TabPage();
            this.tabHistory = new TabPage();
            this.lblWarning = new Label();
            this.winGridViewPager1 = new WinGridViewPager();
            this.grpEdit = new GroupBox();
            this.lblProduct = new Label();
            this.lblProductName = new Label();
            this.lblLowWarning = new Label();
            this.txtLowWarning = new NumEdit();
            this.lblHighWarning = new Label();
            this.txtHighWarning = new NumEdit();
            this.lblNote = new Label();
            this.txtNote = new TextBox();
            this.btnSave = new Button();
            this.panelLine = new Panel();
            this.lblProductType = new Label();
            this.cmbProductType = new ComboBox();
            this.lblStorageProduct = new Label();
            this.cmbProduct = new ComboBox();
            this.lblQuantity = new Label();
            this.txtQuantity = new NumEdit();
            this.btnAddLine = new Button();
            this.btnRemoveLine = new Button();
            this.lvLines = new ListView();
            this.panelSave = new Panel();
            this.lblStorageNote = new Label();
            this.txtStorageNote = new TextBox();
            this.btnSaveStorage = new Button();
            this.winGridViewPager2 = new WinGridViewPager();
            this.winGridViewPager3 = new WinGridViewPager();
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabStock.SuspendLayout();
            this.tabStorage.SuspendLayout();
            this.tabHistory.SuspendLayout();
            this.grpEdit.SuspendLayout();
            this.panelLine.SuspendLayout();
            this.panelSave.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbEdit, this.tsbDelete, this.toolStripSeparator1, this.tsbClose });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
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
            this.tabControl1.Controls.Add(this.tabStock);
            this.tabControl1.Controls.Add(this.tabStorage);
            this.tabControl1.Controls.Add(this.tabHistory);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 1;
            // 库存
            this.tabStock.Controls.Add(this.winGridViewPager1);
            this.tabStock.Controls.Add(this.grpEdit);
            this.tabStock.Controls.Add(this.lblWarning);
            this.tabStock.Name = "tabStock";
            this.tabStock.Text = "库存";
            this.lblWarning.Dock = DockStyle.Top;
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(557, 24);
            this.lblWarning.TextAlign = ContentAlignment.MiddleLeft;
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.TabIndex = 0;
            this.grpEdit.Controls.AddRange(new Control[] {
                this.lblProduct, this.lblProductName, this.lblLowWarning, this.txtLowWarning,
                this.lblHighWarning, this.txtHighWarning, this.lblNote, this.txtNote, this.btnSave });
            this.grpEdit.Dock = DockStyle.Bottom;
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new Size(557, 84);
            this.grpEdit.TabIndex = 1;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "修改库存告警";
            AddField(this.lblProduct, "产品", this.lblProductName, 0, 18, 0);
            this.lblProductName.Width = 290;
            AddField(this.lblLowWarning, "库存下限", this.txtLowWarning, 0, 45, 1);
            this.txtLowWarning.InputType = NumEdit.NumEditType.Integer;
            AddField(this.lblHighWarning, "库存上限", this.txtHighWarning, 1, 45, 2);
            this.txtHighWarning.InputType = NumEdit.NumEditType.Integer;
            AddField(this.lblNote, "备注", this.txtNote, 2, 45, 3);
            this.txtNote.Width = 160;
            this.btnSave.Location = new Point(620, 44);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 入库
            this.tabStorage.Controls.Add(this.lvLines);
            this.tabStorage.Controls.Add(this.panelSave);
            this.tabStorage.Controls.Add(this.panelLine);
            this.tabStorage.Name = "tabStorage";
            this.tabStorage.Text = "入库";
            this.panelLine.Controls.AddRange(new Control[] {
                this.lblProductType, this.cmbProductType, this.lblStorageProduct, this.cmbProduct,
                this.lblQuantity, this.txtQuantity, this.btnAddLine, this.btnRemoveLine });
            this.panelLine.Dock = DockStyle.Top;
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new Size(557, 36);
            AddField(this.lblProductType, "产品类型", this.cmbProductType, 0, 8, 0);
            this.cmbProductType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProductType.SelectedIndexChanged += new EventHandler(this.cmbProductType_SelectedIndexChanged);
            AddField(this.lblStorageProduct, "产品", this.cmbProduct, 1, 8, 1);
            this.cmbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            AddField(this.lblQuantity, "数量", this.txtQuantity, 2, 8, 2);
            this.txtQuantity.InputType = NumEdit.NumEditType.Integer;
            this.btnAddLine.Location = new Point(560, 8);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new Size(60, 23);
            this.btnAddLine.TabIndex = 3;
            this.btnAddLine.Text = "添加";
            this.btnAddLine.Click += new EventHandler(this.btnAddLine_Click);
            this.btnRemoveLine.Location = new Point(625, 8);
            this.btnRemoveLine.Name = "btnRemoveLine";
            this.btnRemoveLine.Size = new Size(60, 23);
            this.btnRemoveLine.TabIndex = 4;
            this.btnRemoveLine.Text = "移除";
            this.btnRemoveLine.Click += new EventHandler(this.btnRemoveLine_Click);
            this.lvLines.Columns.Add("产品类型", 120);
            this.lvLines.Columns.Add("产品名称", 160);
            this.lvLines.Columns.Add("数量", 80);
            this.lvLines.Columns.Add("进货金额", 100);
            this.lvLines.Columns.Add("销售金额", 100);
            this.lvLines.Dock = DockStyle.Fill;
            this.lvLines.FullRowSelect = true;
            this.lvLines.GridLines = true;
            this.lvLines.HideSelection = false;
            this.lvLines.Name = "lvLines";
            this.lvLines.TabIndex = 5;
            this.lvLines.View = View.Details;
            this.panelSave.Controls.AddRange(new Control[] { this.lblStorageNote, this.txtStorageNote, this.btnSaveStorage });
            this.panelSave.Dock = DockStyle.Bottom;
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new Size(557, 36);
            AddField(this.lblStorageNote, "备注", this.txtStorageNote, 0, 8, 6);
            this.txtStorageNote.Width = 400;
            this.btnSaveStorage.Location = new Point(560, 8);
            this.btnSaveStorage.Name = "btnSaveStorage";
            this.btnSaveStorage.Size = new Size(90, 23);
            this.btnSaveStorage.TabIndex = 7;
            this.btnSaveStorage.Text = "保存入库";
            this.btnSaveStorage.Click += new EventHandler(this.btnSaveStorage_Click);
            // 入库记录
            this.tabHistory.Controls.Add(this.winGridViewPager2);
            this.tabHistory.Controls.Add(this.winGridViewPager3);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Text = "入库记录";
            this.winGridViewPager2.Dock = DockStyle.Fill;
            this.winGridViewPager2.Name = "winGridViewPager2";
            this.winGridViewPager2.TabIndex = 0;
            this.winGridViewPager3.Dock = DockStyle.Bottom;
            this.winGridViewPager3.Name = "winGridViewPager3";
            this.winGridViewPager3.Size = new Size(557, 180);
            this.winGridViewPager3.TabIndex = 1;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1 });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 16);
            this.toolStripProgressBar1.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(704, 493);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Name = "FrmStock";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TabText = "库存管理";
            this.Text = "库存管理";
            base.Load += new EventHandler(this.FrmStock_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabStock.ResumeLayout(false);
            this.tabStorage.ResumeLayout(false);
            this.tabHistory.ResumeLayout(false);
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.panelLine.ResumeLayout(false);
            this.panelLine.PerformLayout();
            this.panelSave.ResumeLayout(false);
            this.panelSave.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Reloads both grids; the edit box and the receipt being entered are left as they are.
        /// </summary>
        public override void RefreshForm()
        {
            this.BindData();
            this.BindStorage();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveStockWarning();
        }

        private void btnAddLine_Click(object sender, EventArgs e)
        {
            this.AddLine();
        }

        private void btnSaveStorage_Click(object sender, EventArgs e)
        {
            this.SaveStorage();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // The handler ignores its arguments, so null is passed.
            this.winGridViewPager1_OnDeleteSelected(null, null);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            // Switches to the stock tab first so the edit box is in view.
            this.tabControl1.SelectedTab = this.tabStock;
            this.winGridViewPager1_OnEditSelected(null, null);
        }

        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            // Answering No leaves every row in place.
            if (MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.No)
            {
                return;
            }
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                string id = dr.Cells["ID"].Value.ToString();
                BLLFactory<Stock>.Instance.Delete(id);
                // If the loaded row is deleted, the edit box is cleared so Save cannot target it.
                if (id == this.editID)
                {
                    this.ClearEdit();
                }
            }
            // Rebinds once after all the deletes.
            this.BindData();
        }

        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // Only the first selected row is loaded; with no row selected, nothing happens.
            foreach (DataGridViewRow dr in this.winGridViewPager1.dataGridView1.SelectedRows)
            {
                this.LoadEdit(dr.Cells["ID"].Value.ToString());
                this.txtLowWarning.Focus();
                break;
            }
        }

        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void winGridViewPager2_OnPageChanged(object sender, EventArgs e)
        {
            this.BindStorage();
        }

        private void winGridViewPager2_SelectionChanged(object sender, EventArgs e)
        {
            // Each change of the selected receipt reloads its lines into the detail grid.
            this.ShowStorageDetail();
        }
    }
}
