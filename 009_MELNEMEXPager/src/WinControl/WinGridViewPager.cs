/*
 * Shows one page of data in a grid above a pager bar. The caller fills PagerInfo and DataSource
 * after each query. The pager buttons and the page-size box change pagerInfo and raise
 * OnPageChanged, and the caller then queries that page and sets DataSource again. Each new
 * DataSource re-applies the column setup and refreshes the bar. Context-menu items raise events
 * and are enabled only when a handler is attached. Export asks the caller for the full table
 * through OnStartExport and writes it as CSV or tab-separated text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELNEMEX.Pager.Entity;

namespace MELNEMEX.Pager.WinControl
{
    /// <summary>
    /// 带分页栏的数据表格：表格下方是首页/上一页/下一页/末页、页码与记录数和每页条数，
    /// 表格右键菜单有刷新、新建、编辑、删除、导出，以及调用方追加的菜单项。
    /// 翻页只改 PagerInfo.CurrenetPageIndex 并触发 OnPageChanged，由调用方重新查询并设置 DataSource。
    /// </summary>
    public class WinGridViewPager : UserControl
    {
        /// <summary>
        /// 显示数据的表格，调用方直接读取它的选中行
        /// </summary>
        public DataGridView dataGridView1;

        private FlowLayoutPanel pagerBar;
        private Button btnFirst;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnLast;
        private Label lblPageInfo;
        private Label lblPageSize;
        private ComboBox cmbPageSize;
        private Label lblPageSizeUnit;
        private ContextMenuStrip gridMenu;
        private ToolStripMenuItem menuRefresh;
        private ToolStripMenuItem menuAddNew;
        private ToolStripMenuItem menuEditSelected;
        private ToolStripMenuItem menuDeleteSelected;
        private ToolStripMenuItem menuExport;
        /// <summary>
        /// This is the count of built-in menu items, 6 including the separator; every item at this
        /// index or later came from AppendedMenu.
        /// </summary>
        private int ownMenuItemCount;

        /// <summary>
        /// Keeps the object exactly as the caller gave it, while the grid may hold a DefaultView or
        /// SortableBindingList made from it.
        /// </summary>
        private object dataSource;
        private string displayColumns = "";
        /// <summary>
        /// Keys compare without regard to case, so "id" and "ID" refer to the same alias.
        /// </summary>
        private readonly Dictionary<string, string> columnAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private PagerInfo pagerInfo = new PagerInfo();
        private ContextMenuStrip appendedMenu;
        /// <summary>
        /// Set while RefreshPager selects the page size in the combo box, so that
        /// cmbPageSize_SelectedIndexChanged ignores it and does not jump back to page 1.
        /// </summary>
        private bool updatingPager;

        /// <summary>
        /// 翻页或改变每页条数后触发（sender 为本控件），PagerInfo 已是新的页码
        /// </summary>
        public event EventHandler OnPageChanged;

        /// <summary>
        /// 导出开始时触发（sender 为本控件），调用方在其中给 AllToExport 赋值
        /// </summary>
        public event EventHandler OnStartExport;

        /// <summary>
        /// 右键菜单"刷新"（sender 为 dataGridView1）
        /// </summary>
        public event EventHandler OnRefresh;

        /// <summary>
        /// 右键菜单"编辑选定项"或双击行（sender 为 dataGridView1）
        /// </summary>
        public event EventHandler OnEditSelected;

        /// <summary>
        /// 右键菜单"新建"（sender 为 dataGridView1）
        /// </summary>
        public event EventHandler OnAddNew;

        /// <summary>
        /// 右键菜单"删除选定项"（sender 为 dataGridView1）
        /// </summary>
        public event EventHandler OnDeleteSelected;

        public WinGridViewPager()
        {
            InitializeComponent();
            // RefreshPager runs after the controls exist; it selects 20 in the combo box and
            // writes the label for page 1 of 1 with 0 records.
            RefreshPager();
        }

        /// <summary>
        /// 表格的数据：列表、SortableBindingList&lt;T&gt;、DataView 或 DataTable；null 清空表格。
        /// 普通列表转为 SortableBindingList，以便点击列头排序
        /// </summary>
        public object DataSource
        {
            // Returns the caller's object, not the wrapper the grid is bound to.
            get { return dataSource; }
            set
            {
                dataSource = value;
                object source = value;
                if (value is DataTable)
                {
                    // A DataTable is bound through its DefaultView, a DataView that already
                    // supports header-click sorting.
                    source = ((DataTable)value).DefaultView;
                }
                else if (value is IList && !(value is IBindingList))
                {
                    // Objects that are already IBindingList, such as a DataView or
                    // SortableBindingList, are bound as they are. A plain IList is copied into a
                    // sortable list, so later changes to the caller's list do not appear in the
                    // grid.
                    source = ToSortableList((IList)value);
                }
                dataGridView1.DataSource = source;
                // Binding comes first so that the grid has generated its columns, and RefreshPager
                // comes last because it counts the rows the grid is now bound to.
                ApplyColumns();
                RefreshPager();
            }
        }

        /// <summary>
        /// 要显示的列（属性名或字段名，逗号分隔，按此顺序显示，不分大小写）；为空时显示全部列。
        /// 未列出的列只是隐藏，行中仍可按列名读取它的值
        /// </summary>
        public string DisplayColumns
        {
            get { return displayColumns; }
            set
            {
                displayColumns = value ?? "";
                ApplyColumns();
            }
        }

        /// <summary>
        /// 分页信息：当前页码、每页条数和总记录数（总记录数由分页查询填写）
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PagerInfo PagerInfo
        {
            get { return pagerInfo; }
            set
            {
                // The control keeps this reference, so page and size changes made here are visible
                // in the caller's PagerInfo object.
                pagerInfo = value ?? new PagerInfo();
                RefreshPager();
            }
        }

        /// <summary>
        /// 导出时显示进度的进度条
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProgressBar ProgressBar { get; set; }

        /// <summary>
        /// 要导出的全部数据，由 OnStartExport 的处理方法赋值
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable AllToExport { get; set; }

        /// <summary>
        /// 追加到表格右键菜单的菜单（它的菜单项移到表格菜单的末尾）
        /// </summary>
        public ContextMenuStrip AppendedMenu
        {
            get { return appendedMenu; }
            set
            {
                if (value == appendedMenu)
                {
                    // Setting the same menu again is skipped, which leaves its moved items in
                    // place.
                    return;
                }
                appendedMenu = value;
                // Removes everything after the built-in items, including the separator added for
                // the previous AppendedMenu.
                while (gridMenu.Items.Count > ownMenuItemCount)
                {
                    gridMenu.Items.RemoveAt(ownMenuItemCount);
                }
                if (value != null && value.Items.Count > 0)
                {
                    ToolStripItem[] items = new ToolStripItem[value.Items.Count];
                    // The items are copied to an array first because adding a ToolStripItem to
                    // gridMenu removes it from value.Items, which would change that collection
                    // during the loop; value ends up empty.
                    value.Items.CopyTo(items, 0);
                    gridMenu.Items.Add(new ToolStripSeparator());
                    gridMenu.Items.AddRange(items);
                }
            }
        }

        /// <summary>
        /// 设置列的显示标题（列名不分大小写）
        /// </summary>
        public void AddColumnAlias(string name, string alias)
        {
            // A second call for the same name replaces its alias, and the headers update at once.
            columnAliases[name] = alias;
            ApplyColumns();
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            pagerBar = new FlowLayoutPanel();
            btnFirst = new Button();
            btnPrevious = new Button();
            btnNext = new Button();
            btnLast = new Button();
            lblPageInfo = new Label();
            lblPageSize = new Label();
            cmbPageSize = new ComboBox();
            lblPageSizeUnit = new Label();
            gridMenu = new ContextMenuStrip();
            menuRefresh = new ToolStripMenuItem("刷新");
            menuAddNew = new ToolStripMenuItem("新建");
            menuEditSelected = new ToolStripMenuItem("编辑选定项");
            menuDeleteSelected = new ToolStripMenuItem("删除选定项");
            menuExport = new ToolStripMenuItem("导出");

            SuspendLayout();

            gridMenu.Items.AddRange(new ToolStripItem[] {
                menuRefresh, menuAddNew, menuEditSelected, menuDeleteSelected, new ToolStripSeparator(), menuExport });
            ownMenuItemCount = gridMenu.Items.Count;
            gridMenu.Opening += gridMenu_Opening;
            menuRefresh.Click += delegate { OnRefresh?.Invoke(dataGridView1, EventArgs.Empty); };
            menuAddNew.Click += delegate { OnAddNew?.Invoke(dataGridView1, EventArgs.Empty); };
            menuEditSelected.Click += delegate { OnEditSelected?.Invoke(dataGridView1, EventArgs.Empty); };
            menuDeleteSelected.Click += delegate { OnDeleteSelected?.Invoke(dataGridView1, EventArgs.Empty); };
            menuExport.Click += menuExport_Click;

            dataGridView1.Name = "dataGridView1";
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.BackgroundColor = SystemColors.Window;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.ContextMenuStrip = gridMenu;
            dataGridView1.DataBindingComplete += delegate { ApplyColumns(); };
            dataGridView1.CellDoubleClick += dataGridView1_CellDoubleClick;
            dataGridView1.CellMouseDown += dataGridView1_CellMouseDown;

            InitPagerButton(btnFirst, "首页", 1);
            InitPagerButton(btnPrevious, "上一页", 2);
            InitPagerButton(btnNext, "下一页", 3);
            InitPagerButton(btnLast, "末页", 4);
            btnFirst.Click += delegate { GoToPage(1); };
            btnPrevious.Click += delegate { GoToPage(pagerInfo.CurrenetPageIndex - 1); };
            btnNext.Click += delegate { GoToPage(pagerInfo.CurrenetPageIndex + 1); };
            btnLast.Click += delegate { GoToPage(PageCount); };

            InitPagerLabel(lblPageInfo, "", new Padding(10, 8, 10, 0));
            InitPagerLabel(lblPageSize, "每页", new Padding(3, 8, 0, 0));
            cmbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPageSize.Items.AddRange(new object[] { "10", "20", "50", "100", "200" });
            cmbPageSize.Width = 56;
            cmbPageSize.Margin = new Padding(3, 4, 0, 0);
            cmbPageSize.TabIndex = 5;
            cmbPageSize.SelectedIndexChanged += cmbPageSize_SelectedIndexChanged;
            InitPagerLabel(lblPageSizeUnit, "条", new Padding(3, 8, 3, 0));

            pagerBar.Dock = DockStyle.Bottom;
            pagerBar.Height = 30;
            pagerBar.WrapContents = false;
            pagerBar.Controls.AddRange(new Control[] {
                btnFirst, btnPrevious, btnNext, btnLast, lblPageInfo, lblPageSize, cmbPageSize, lblPageSizeUnit });

            // 表格先加入（Z 序在前），分页栏先停靠到底部，表格填满其余部分
            Controls.Add(dataGridView1);
            Controls.Add(pagerBar);
            Name = "WinGridViewPager";
            Size = new Size(600, 300);
            ResumeLayout(false);
        }

        private static void InitPagerButton(Button button, string text, int tabIndex)
        {
            button.Text = text;
            button.AutoSize = true;
            button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            button.MinimumSize = new Size(50, 24);
            button.Margin = new Padding(3, 3, 0, 0);
            button.TabIndex = tabIndex;
        }

        private static void InitPagerLabel(Label label, string text, Padding margin)
        {
            label.Text = text;
            label.AutoSize = true;
            label.Margin = margin;
        }

        /// <summary>
        /// Rounds up: 45 records at 20 per page give (45 + 19) / 20 = 3. The long avoids overflow
        /// near int.MaxValue. No records, or a size of 0 or less, still counts as one page, so
        /// GoToPage never clamps to page 0.
        /// </summary>
        private int PageCount
        {
            get
            {
                if (pagerInfo.RecordCount <= 0 || pagerInfo.PageSize <= 0)
                {
                    return 1;
                }
                return (int)(((long)pagerInfo.RecordCount + pagerInfo.PageSize - 1) / pagerInfo.PageSize);
            }
        }

        /// <summary>
        /// Rewrites the label, button states and selected page size from pagerInfo. It raises no
        /// event, so the setters can call it.
        /// </summary>
        private void RefreshPager()
        {
            int pageCount = PageCount;
            int recordCount = pagerInfo.RecordCount;
            IList rows = dataGridView1.DataSource as IList;
            // With RecordCount 0 and 35 bound rows, the label reads page 1 of 1 with 35 records,
            // since the page count still comes from RecordCount.
            if (recordCount == 0 && rows != null)
            {
                // 未经分页查询的列表：总记录数就是列表的行数
                recordCount = rows.Count;
            }
            lblPageInfo.Text = string.Format("第 {0} / {1} 页，共 {2} 条记录", pagerInfo.CurrenetPageIndex, pageCount, recordCount);
            // The two back buttons share one state and the two forward buttons another; on page 3
            // of 3 only 首页 and 上一页 are enabled.
            btnFirst.Enabled = pagerInfo.CurrenetPageIndex > 1;
            btnPrevious.Enabled = btnFirst.Enabled;
            btnNext.Enabled = pagerInfo.CurrenetPageIndex < pageCount;
            btnLast.Enabled = btnNext.Enabled;

            updatingPager = true;
            string pageSize = pagerInfo.PageSize.ToString();
            // A size that is not in the list, such as 30, is added first so it can be shown as
            // selected.
            if (!cmbPageSize.Items.Contains(pageSize))
            {
                cmbPageSize.Items.Add(pageSize);
            }
            cmbPageSize.SelectedItem = pageSize;
            updatingPager = false;
        }

        private void GoToPage(int pageIndex)
        {
            // The index is clamped: asking for page 5 of 3 gives 3, and page 0 gives 1.
            pagerInfo.CurrenetPageIndex = Math.Max(1, Math.Min(pageIndex, PageCount));
            RefreshPager();
            // Raised after the pager is refreshed, so handlers read the new index. It is raised
            // even when the index did not change, which a page-size change relies on.
            OnPageChanged?.Invoke(this, EventArgs.Empty);
        }

        private void cmbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updatingPager || cmbPageSize.SelectedItem == null)
            {
                return;
            }
            // The combo box is a drop-down list, so it holds only the listed sizes or ones added
            // by RefreshPager, and int.Parse sees numeric text.
            pagerInfo.PageSize = int.Parse((string)cmbPageSize.SelectedItem);
            GoToPage(1);
        }

        /// <summary>
        /// 按 DisplayColumns 和别名设置各列的名称、标题、可见性和顺序。
        /// 列名改为调用方的写法（DisplayColumns 或别名中的），使 PostgreSQL 返回的小写列名也能用 Cells["ID"] 读取
        /// </summary>
        private void ApplyColumns()
        {
            // For example, "ID, Name," gives ["ID", "Name"]; blank entries are dropped.
            List<string> shown = new List<string>();
            foreach (string name in displayColumns.Split(','))
            {
                if (name.Trim().Length > 0)
                {
                    shown.Add(name.Trim());
                }
            }

            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                // Columns bound to data are matched by DataPropertyName, and other columns by
                // Name.
                string name = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
                int index = shown.FindIndex(delegate(string s) { return string.Equals(s, name, StringComparison.OrdinalIgnoreCase); });
                if (index >= 0)
                {
                    // The column is renamed to the caller's spelling, so Cells["ID"] works even
                    // when the source field is "id".
                    column.Name = shown[index];
                }
                else
                {
                    // Columns that are not listed but have an alias take the alias key's spelling
                    // as their Name, not the alias text.
                    foreach (string key in columnAliases.Keys)
                    {
                        if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase))
                        {
                            column.Name = key;
                        }
                    }
                }
                string alias;
                // The alias lookup also ignores case, because of the dictionary's comparer.
                column.HeaderText = columnAliases.TryGetValue(name, out alias) ? alias : name;
                column.Visible = shown.Count == 0 || index >= 0;
                // Automatic lets a header click sort through the bound list's IBindingList
                // support.
                column.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            // 列出的列按 DisplayColumns 的顺序在前，其余列在后
            List<DataGridViewColumn> ordered = new List<DataGridViewColumn>();
            foreach (string name in shown)
            {
                foreach (DataGridViewColumn column in dataGridView1.Columns)
                {
                    // Matches on the Name set above. Contains stops a name that is listed twice
                    // from taking the same column twice.
                    if (string.Equals(column.Name, name, StringComparison.OrdinalIgnoreCase) && !ordered.Contains(column))
                    {
                        ordered.Add(column);
                        break;
                    }
                }
            }
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                if (!ordered.Contains(column))
                {
                    ordered.Add(column);
                }
            }
            // 按这个顺序逐列移到最后。.NET 要求 DisplayIndex 小于列数，并相应移动其他列；
            // Mono 只按新值重新排序（同值的列先后不定），设为列数才确定排在最后
            bool inOrder = true;
            // When the display order already matches, the moves below are skipped.
            for (int i = 0; i < ordered.Count; i++)
            {
                inOrder = inOrder && ordered[i].DisplayIndex == i;
            }
            if (!inOrder)
            {
                // Moving each column to the end in list order leaves the list order. To reach C,
                // A, B from A, B, C: moving C gives A, B, C; then A gives B, C, A; then B gives C,
                // A, B.
                int last = Type.GetType("Mono.Runtime") == null ? ordered.Count - 1 : ordered.Count;
                foreach (DataGridViewColumn column in ordered)
                {
                    column.DisplayIndex = last;
                }
            }
        }

        private static object ToSortableList(IList list)
        {
            // Finds IList<T> to learn T, so List<StorageInfo> becomes
            // SortableBindingList<StorageInfo> through its IList<T> constructor. A non-generic
            // list such as ArrayList is returned unchanged.
            foreach (Type type in list.GetType().GetInterfaces())
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    Type sortableType = typeof(SortableBindingList<>).MakeGenericType(type.GetGenericArguments());
                    return Activator.CreateInstance(sortableType, list);
                }
            }
            return list;
        }

        private void gridMenu_Opening(object sender, CancelEventArgs e)
        {
            // Refresh and New need only a handler, while Edit and Delete also need at least one
            // selected row.
            bool hasSelection = dataGridView1.SelectedRows.Count > 0;
            menuRefresh.Enabled = OnRefresh != null;
            menuAddNew.Enabled = OnAddNew != null;
            menuEditSelected.Enabled = OnEditSelected != null && hasSelection;
            menuDeleteSelected.Enabled = OnDeleteSelected != null && hasSelection;
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a header does not raise
            // OnEditSelected.
            if (e.RowIndex >= 0)
            {
                OnEditSelected?.Invoke(dataGridView1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 右键点在未选中的行上时，先选中该行，菜单作用于它
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a row that is already selected keeps a multi-row selection intact.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !dataGridView1.Rows[e.RowIndex].Selected)
            {
                dataGridView1.ClearSelection();
                dataGridView1.Rows[e.RowIndex].Selected = true;
            }
        }

        private void menuExport_Click(object sender, EventArgs e)
        {
            string fileName;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "导出数据";
                dialog.Filter = "CSV 文件(逗号分隔)|*.csv|文本文件(制表符分隔)|*.txt";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    // Cancelling returns before OnStartExport runs, so no data is fetched.
                    return;
                }
                fileName = dialog.FileName;
            }

            // Cleared first, so a table from an earlier export is never written again when the
            // handler leaves AllToExport unset.
            AllToExport = null;
            OnStartExport?.Invoke(this, EventArgs.Empty);
            if (AllToExport == null)
            {
                MessageBox.Show("没有可导出的数据。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the file extension decides the separator: .txt gives a tab, and anything else,
            // including .csv, gives a comma.
            char separator = string.Equals(Path.GetExtension(fileName), ".txt", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
            Cursor = Cursors.WaitCursor;
            try
            {
                WriteTable(AllToExport, fileName, separator);
                // The cursor is restored before the modal message box appears, on both the success
                // and failure paths.
                Cursor = Cursors.Default;
                MessageBox.Show(string.Format("已导出 {0} 条记录到 {1}", AllToExport.Rows.Count, fileName), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("导出失败：" + ex.Message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 写出 UTF-8（带 BOM，Excel 可直接打开）文本：首行为列标题（有别名用别名），每行一条记录
        /// </summary>
        private void WriteTable(DataTable table, string fileName, char separator)
        {
            ProgressBar bar = ProgressBar;
            // The bar's earlier visibility is remembered and restored in the finally block, even
            // when writing fails.
            bool barVisible = bar != null && bar.Visible;
            if (bar != null)
            {
                bar.Minimum = 0;
                // Keeps Maximum above Minimum even for an empty table.
                bar.Maximum = Math.Max(1, table.Rows.Count);
                bar.Value = 0;
                bar.Visible = true;
            }
            try
            {
                // Overwrites any existing file. UTF8Encoding(true) writes the BOM.
                using (StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(true)))
                {
                    writer.NewLine = "\r\n";
                    // One array is reused for the header and then for every row.
                    string[] fields = new string[table.Columns.Count];
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        string alias;
                        string name = table.Columns[i].ColumnName;
                        fields[i] = EscapeField(columnAliases.TryGetValue(name, out alias) ? alias : name, separator);
                    }
                    writer.WriteLine(string.Join(separator.ToString(), fields));

                    for (int row = 0; row < table.Rows.Count; row++)
                    {
                        for (int i = 0; i < table.Columns.Count; i++)
                        {
                            object value = table.Rows[row][i];
                            // Dates use one fixed format whatever the culture; other values go
                            // through Convert.ToString, which turns DBNull into "".
                            string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value);
                            fields[i] = EscapeField(text, separator);
                        }
                        writer.WriteLine(string.Join(separator.ToString(), fields));
                        if (bar != null)
                        {
                            // The bar advances once per written row, reaching Maximum after the
                            // last one.
                            bar.Value = row + 1;
                        }
                    }
                }
            }
            finally
            {
                if (bar != null)
                {
                    bar.Value = 0;
                    bar.Visible = barVisible;
                }
            }
        }

        private static string EscapeField(string text, char separator)
        {
            // Tab-separated text has no quoting, so tabs and line breaks inside a value are
            // replaced with spaces.
            if (separator == '\t')
            {
                return text.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            }
            // A CSV field that contains a comma, quote or line break is quoted with its quotes
            // doubled: He said "hi", ok becomes "He said ""hi"", ok".
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            }
            return text;
        }
    }
}
