// Stand-in for MyCustomControls.InheritedCombo.MultiColumnComboBox (a ComboBox whose drop-down
// lists a DataTable in columns), which no NuGet registry serves. Only the members the ServerSide
// files use (FrmEditOrder): Table, DisplayMember, ColumnsToDisplay, ColumnNames, ListViewWidth,
// ListViewColumnWidths and SelectedRow, plus the (IContainer) constructor of the designer code.
//
// The items are the rows of Table; each shows its DisplayMember value in the edit box, and the
// drop-down (ListViewWidth wide) shows the ColumnsToDisplay values in columns of
// ListViewColumnWidths. SelectedRow is the row whose DisplayMember value is the current Text: the
// selected item's row when its text matches, otherwise the first row with that text, so it is
// also right after code sets Text to an existing value, and null when the text names no row.
// TextChanged is raised once whenever the text changes, by code or by picking an item (Mono's
// ComboBox misses some of these, and FrmEditOrder fills the price from that event).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MyCustomControls.InheritedCombo
{
    public class MultiColumnComboBox : ComboBox
    {
        private DataTable table;
        private string displayMember = string.Empty;
        private string[] columnsToDisplay;
        private string[] columnNames;
        private int listViewWidth;
        private int[] listViewColumnWidths;

        public MultiColumnComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public MultiColumnComboBox(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>The rows offered; setting it replaces the items.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable Table
        {
            get { return table; }
            set
            {
                table = value;
                ReloadItems();
            }
        }

        /// <summary>Column of Table whose value is the item's text.</summary>
        public new string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? string.Empty;
                ReloadItems();
            }
        }

        /// <summary>Columns of Table shown in the drop-down, in this order.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] ColumnsToDisplay
        {
            get { return columnsToDisplay; }
            set { columnsToDisplay = value; Invalidate(); }
        }

        /// <summary>Captions of ColumnsToDisplay; kept (a ComboBox list has no column header).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] ColumnNames
        {
            get { return columnNames; }
            set { columnNames = value; }
        }

        /// <summary>Width of the drop-down list.</summary>
        public int ListViewWidth
        {
            get { return listViewWidth; }
            set
            {
                listViewWidth = value;
                if (value > 0)
                {
                    DropDownWidth = value;
                }
            }
        }

        /// <summary>Widths of the drop-down's columns, one per entry of ColumnsToDisplay.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int[] ListViewColumnWidths
        {
            get { return listViewColumnWidths; }
            set { listViewColumnWidths = value; }
        }

        private bool swallowTextChanged;
        private string lastText = string.Empty;

        /// <summary>
        /// The text of the edit box. Mono's ComboBox does not always raise TextChanged when the
        /// text changes through Text or SelectedIndex, and keeps the old SelectedIndex when Text
        /// is set to other text (so that choosing that item again changed nothing). Here setting
        /// Text leaves no item selected unless the text is that item's, and TextChanged is raised
        /// once whenever the text has changed.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    base.Text = value;
                    RaiseTextChangedIfChanged();
                    return;
                }
                string newText = value ?? string.Empty;
                if (SelectedIndex >= 0 && !string.Equals(GetItemText(SelectedItem), newText, StringComparison.Ordinal))
                {
                    swallowTextChanged = true;
                    try
                    {
                        SelectedIndex = -1;
                    }
                    finally
                    {
                        swallowTextChanged = false;
                    }
                }
                base.Text = newText;
                RaiseTextChangedIfChanged();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseTextChangedIfChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (swallowTextChanged)
            {
                return;
            }
            lastText = base.Text ?? string.Empty;
            base.OnTextChanged(e);
        }

        private void RaiseTextChangedIfChanged()
        {
            if (!swallowTextChanged && !string.Equals(base.Text ?? string.Empty, lastText, StringComparison.Ordinal))
            {
                OnTextChanged(EventArgs.Empty);
            }
        }

        /// <summary>The row the current Text names, or null.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow SelectedRow
        {
            get
            {
                string text = Text;
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                RowItem selected = SelectedItem as RowItem;
                if (selected != null && string.Equals(selected.ToString(), text, StringComparison.Ordinal))
                {
                    return selected.Row;
                }
                foreach (object item in Items)
                {
                    RowItem rowItem = item as RowItem;
                    if (rowItem != null && string.Equals(rowItem.ToString(), text, StringComparison.Ordinal))
                    {
                        return rowItem.Row;
                    }
                }
                return null;
            }
        }

        private void ReloadItems()
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                if (table != null)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            Items.Add(new RowItem(this, row));
                        }
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private string ValueText(DataRow row, string column)
        {
            if (row == null || row.Table == null || string.IsNullOrEmpty(column) || !row.Table.Columns.Contains(column))
            {
                return string.Empty;
            }
            object value = row[column];
            return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        private string RowText(DataRow row)
        {
            if (!string.IsNullOrEmpty(displayMember))
            {
                return ValueText(row, displayMember);
            }
            if (row != null && row.Table != null && row.Table.Columns.Count > 0)
            {
                return ValueText(row, row.Table.Columns[0].ColumnName);
            }
            return string.Empty;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool editPart = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
            if (editPart && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                // The edit box shows the text itself.
                return;
            }
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                e.DrawBackground();
                return;
            }

            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color fore = selected ? SystemColors.HighlightText : ForeColor;
            object item = Items[e.Index];
            RowItem rowItem = item as RowItem;
            e.DrawBackground();
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;

            if (rowItem == null || editPart || columnsToDisplay == null || columnsToDisplay.Length == 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, e.Bounds, fore, flags);
            }
            else
            {
                int x = e.Bounds.X;
                for (int i = 0; i < columnsToDisplay.Length; i++)
                {
                    int width = (listViewColumnWidths != null && i < listViewColumnWidths.Length)
                        ? listViewColumnWidths[i]
                        : Math.Max(e.Bounds.Width / columnsToDisplay.Length, 1);
                    if (i == columnsToDisplay.Length - 1)
                    {
                        width = Math.Max(width, e.Bounds.Right - x);
                    }
                    Rectangle cell = new Rectangle(x, e.Bounds.Y, width, e.Bounds.Height);
                    TextRenderer.DrawText(e.Graphics, ValueText(rowItem.Row, columnsToDisplay[i]), Font, cell, fore, flags);
                    x += width;
                    if (i < columnsToDisplay.Length - 1)
                    {
                        using (Pen pen = new Pen(selected ? SystemColors.HighlightText : SystemColors.ControlLight))
                        {
                            e.Graphics.DrawLine(pen, x - 2, e.Bounds.Top, x - 2, e.Bounds.Bottom - 1);
                        }
                    }
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        /// <summary>One row of Table as an item; its text is the DisplayMember value.</summary>
        private sealed class RowItem
        {
            private readonly MultiColumnComboBox owner;

            public RowItem(MultiColumnComboBox owner, DataRow row)
            {
                this.owner = owner;
                Row = row;
            }

            public DataRow Row { get; private set; }

            public override string ToString()
            {
                return owner.RowText(Row);
            }
        }
    }
}
