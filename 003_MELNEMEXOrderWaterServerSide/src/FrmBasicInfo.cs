namespace MELNEMEX.OrderWater.ServerSide
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using MELNEMEX.OrderWater.Business;
    using MELNEMEX.OrderWater.Commons;
    using MELNEMEX.OrderWater.Contract;
    using MELNEMEX.Pager.WinControl;

    /// <summary>
    /// The layout shared by the 基本信息 dialogs: the records in a paged grid on top, the selected
    /// record's fields below (added by each dialog with AddField), and 新增/保存/删除/关闭 buttons.
    /// Selecting a row shows it; 新增 clears the fields for a new record; 保存 inserts or updates it
    /// through the dialog's BLL, with a new GUID as ID and LastUpdated set to now.
    /// </summary>
    public abstract class FrmBasicInfo<T> : BaseForm where T : BaseEntity, new()
    {
        protected readonly BaseBLL<T> bll;
        internal WinGridViewPager winGridViewPager1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableFields;
        private FlowLayoutPanel panelButtons;
        internal Button btnNew;
        private Button btnSave;
        internal Button btnDelete;
        private Button btnClose;

        /// <summary>
        /// ID of the record in the fields; null while a new record is being entered.
        /// </summary>
        internal string CurrentID;

        protected FrmBasicInfo(BaseBLL<T> bll)
        {
            this.bll = bll;
            this.InitializeComponent();
        }

        /// <summary>
        /// The condition of the records listed (all of them when empty).
        /// </summary>
        protected virtual string Condition
        {
            get { return ""; }
        }

        /// <summary>
        /// The record that 新增 starts from.
        /// </summary>
        protected virtual T NewRecord()
        {
            return new T();
        }

        protected abstract void ShowFields(T info);

        /// <summary>
        /// Copies the fields into info; tells the user and returns false when one is missing or wrong.
        /// </summary>
        protected abstract bool ReadFields(T info);

        private void InitializeComponent()
        {
            this.winGridViewPager1 = new WinGridViewPager();
            this.groupBox1 = new GroupBox();
            this.tableFields = new TableLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.btnNew = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.groupBox1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            base.SuspendLayout();
            this.winGridViewPager1.Dock = DockStyle.Top;
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.Size = new Size(640, 220);
            this.winGridViewPager1.TabIndex = 0;
            this.tableFields.AutoSize = true;
            this.tableFields.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableFields.ColumnCount = 4;
            this.tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableFields.Dock = DockStyle.Top;
            this.tableFields.Name = "tableFields";
            this.groupBox1.Controls.Add(this.tableFields);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "详细信息";
            this.InitButton(this.btnClose, "关闭", 5);
            this.InitButton(this.btnDelete, "删除", 4);
            this.InitButton(this.btnSave, "保存", 3);
            this.InitButton(this.btnNew, "新增", 2);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(640, 34);
            this.panelButtons.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(640, 460);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.winGridViewPager1);
            base.Controls.Add(this.panelButtons);
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.FrmBasicInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void InitButton(Button button, string text, int tabIndex)
        {
            button.Size = new Size(75, 23);
            button.TabIndex = tabIndex;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            this.panelButtons.Controls.Add(button);
        }

        /// <summary>
        /// Adds a caption and its input box to the fields, two to a line.
        /// </summary>
        protected void AddField(string caption, Control control)
        {
            Label label = new Label();
            label.Anchor = AnchorStyles.Right;
            label.AutoSize = true;
            label.Text = caption;
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableFields.Controls.Add(label);
            this.tableFields.Controls.Add(control);
        }

        /// <summary>
        /// Shows a value in a NumericUpDown, held to its range, in place of any digits typed there.
        /// </summary>
        protected static void SetValue(NumericUpDown box, double value)
        {
            ValueOf(box);
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }

        /// <summary>
        /// The number in a NumericUpDown, typed digits included: Mono takes them into Value only
        /// when the box loses focus to another input box, not when a button is clicked.
        /// </summary>
        protected static decimal ValueOf(NumericUpDown box)
        {
            decimal typed;
            if (decimal.TryParse(box.Text, out typed))
            {
                box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, typed));
            }
            return box.Value;
        }

        private void FrmBasicInfo_Load(object sender, EventArgs e)
        {
            this.winGridViewPager1.OnPageChanged += new EventHandler(this.winGridViewPager1_OnRefresh);
            this.winGridViewPager1.OnRefresh += new EventHandler(this.winGridViewPager1_OnRefresh);
            // The grid's own 新建/删除 entries follow the buttons (FrmShop turns both off).
            if (this.btnNew.Enabled)
            {
                this.winGridViewPager1.OnAddNew += new EventHandler(this.btnNew_Click);
            }
            if (this.btnDelete.Enabled)
            {
                this.winGridViewPager1.OnDeleteSelected += new EventHandler(this.btnDelete_Click);
            }
            this.winGridViewPager1.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.BindData();
        }

        /// <summary>
        /// Loads the page of records; the selected one (or a new record when none is) goes to the
        /// fields.
        /// </summary>
        internal void BindData()
        {
            this.winGridViewPager1.DataSource = this.bll.Find(this.Condition, this.winGridViewPager1.PagerInfo);
            this.ShowSelected();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            this.ShowSelected();
        }

        private void ShowSelected()
        {
            DataGridView dgv = this.winGridViewPager1.dataGridView1;
            if (dgv.SelectedRows.Count > 0 && dgv.SelectedRows[0].DataBoundItem is T)
            {
                this.CurrentID = dgv.SelectedRows[0].Cells["ID"].Value.ToString();
                this.ShowFields((T)dgv.SelectedRows[0].DataBoundItem);
            }
            else
            {
                this.CurrentID = null;
                this.ShowFields(this.NewRecord());
            }
        }

        /// <summary>
        /// Selects the row of the record with that ID, when it is on the page shown.
        /// </summary>
        internal void SelectRecord(string id)
        {
            DataGridView dgv = this.winGridViewPager1.dataGridView1;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Cells["ID"].Value.ToString() == id)
                {
                    dgv.ClearSelection();
                    row.Selected = true;
                    this.ShowSelected();
                }
            }
        }

        internal void btnNew_Click(object sender, EventArgs e)
        {
            this.winGridViewPager1.dataGridView1.ClearSelection();
            this.ShowSelected();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Writes the fields into the record shown (read afresh, so that fields not shown keep
        /// their stored values) or into a new one; false when ReadFields refused them.
        /// </summary>
        internal virtual bool Save()
        {
            T info = this.CurrentID == null ? null : this.bll.FindByID(this.CurrentID);
            bool isNew = info == null;
            if (isNew)
            {
                info = this.NewRecord();
            }
            if (!this.ReadFields(info))
            {
                return false;
            }
            string id = isNew ? Guid.NewGuid().ToString() : this.CurrentID;
            typeof(T).GetProperty("ID").SetValue(info, id, null);
            typeof(T).GetProperty("LastUpdated").SetValue(info, DateTime.Now, null);
            if (isNew)
            {
                this.bll.Insert(info);
            }
            else
            {
                this.bll.Update(info, id);
            }
            this.BindData();
            this.SelectRecord(id);
            return true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.CurrentID != null && MessageUtil.ShowYesNoAndTips("您确定删除选定的记录么？") == DialogResult.Yes)
            {
                this.DeleteCurrent();
            }
        }

        internal void DeleteCurrent()
        {
            this.bll.Delete(this.CurrentID);
            this.BindData();
        }

        private void winGridViewPager1_OnRefresh(object sender, EventArgs e)
        {
            this.BindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
