// Stand-in for Telerik UI for WinForms (Telerik.WinControls, Telerik.WinControls.UI), which no
// registry serves: the RadGridView members SELDAREL calls, drawn by a DataGridView inside it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ValueResetFlags { Local }

    public sealed class RadProperty { }

    public class RadElement
    {
        public static readonly RadProperty RightToLeftProperty = new RadProperty();

        private bool? rightToLeft;
        internal bool InheritedRightToLeft = true;

        /// <summary>A local value wins over the one inherited from the grid until it is reset.</summary>
        public bool RightToLeft
        {
            get { return rightToLeft ?? InheritedRightToLeft; }
            set { rightToLeft = value; }
        }

        public void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if (property == RightToLeftProperty)
                rightToLeft = null;
        }
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls;

    public enum PinnedRowPosition { Bottom }

    public enum GridAggregateFunction { Count }

    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);

    public interface IGridViewDefinition { }

    public class TableViewDefinition : IGridViewDefinition { }

    public class GridCellElement : RadElement { }

    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(int columnIndex, GridCellElement cellElement)
        {
            ColumnIndex = columnIndex;
            CellElement = cellElement;
        }

        public int ColumnIndex { get; private set; }
        public GridCellElement CellElement { get; private set; }
    }

    public class GridViewDataColumn
    {
        public Type DataType { get; set; }
        public string FieldName { get; set; }
        public string HeaderText { get; set; }
        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public int Width { get; set; } = 100;
        public bool IsVisible { get; set; } = true;
        public bool WrapText { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn { }

    public class GridViewSummaryItem
    {
        public GridAggregateFunction Aggregate { get; set; }
        public string FormatString { get; set; } = "{0}";
        public string Name { get; set; }
    }

    public class GridViewSummaryRowItem
    {
        public GridViewSummaryRowItem(GridViewSummaryItem[] items)
        {
            Items = items;
        }

        public GridViewSummaryItem[] Items { get; private set; }
        public PinnedRowPosition PinPosition { get; set; }
    }

    public class GridViewCellStyle
    {
        public bool CustomizeFill { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
    }

    public class GridViewCellInfo
    {
        public object Value { get; set; }
        public GridViewCellStyle Style { get; } = new GridViewCellStyle();
        public GridCellElement CellElement { get; } = new GridCellElement();
    }

    public class GridViewRowInfo
    {
        internal GridViewRowInfo(int columnCount, Func<int, object> value)
        {
            Cells = new List<GridViewCellInfo>();
            for (var i = 0; i < columnCount; i++)
                Cells.Add(new GridViewCellInfo {Value = value(i)});
        }

        public List<GridViewCellInfo> Cells { get; private set; }
    }

    public class GridViewRowCollection
    {
        private readonly List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
        private readonly RadGridView grid;

        internal GridViewRowCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        public GridViewRowInfo this[int index] { get { return rows[index]; } }

        public int Count { get { return rows.Count; } }

        /// <summary>Values go to the columns by position, hidden columns included.</summary>
        public GridViewRowInfo Add(params object[] values)
        {
            var row = new GridViewRowInfo(grid.MasterTemplate.Columns.Count, i => i < values.Length ? values[i] : null);
            rows.Add(row);
            grid.ShowRow(row);
            return row;
        }

        public void Clear()
        {
            rows.Clear();
            grid.ShowRows();
        }

        internal void Load(DataTable table)
        {
            rows.Clear();
            var columns = grid.MasterTemplate.Columns;
            if (table != null)
                foreach (DataRow dataRow in table.Rows)
                    rows.Add(new GridViewRowInfo(columns.Count, i =>
                        columns[i].FieldName != null && table.Columns.Contains(columns[i].FieldName)
                            ? dataRow[columns[i].FieldName]
                            : null));
            grid.ShowRows();
        }

        internal IEnumerable<GridViewRowInfo> All { get { return rows; } }
    }

    public class MasterGridViewTemplate : ISupportInitialize
    {
        /// <summary>
        /// These flags are stored but never read, so no new-row or filter row appears here, unlike
        /// Telerik, which shows them when they are on.
        /// </summary>
        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AutoGenerateColumns { get; set; } = true;
        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();
        public bool EnableFiltering { get; set; }
        public bool ShowFilteringRow { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowHeaderCellButtons { get; set; }
        public List<GridViewSummaryRowItem> SummaryRowsBottom { get; } = new List<GridViewSummaryRowItem>();
        public IGridViewDefinition ViewDefinition { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class GridViewInfo
    {
        private readonly MasterGridViewTemplate template;

        internal GridViewInfo(MasterGridViewTemplate template)
        {
            this.template = template;
        }

        public List<GridViewSummaryRowItem> SummaryRows { get { return template.SummaryRowsBottom; } }
    }

    /// <summary>
    /// Rows live in this grid's own model (cells by column position); the DataGridView only shows
    /// them, each of its rows tagged with the model row it shows.
    /// </summary>
    public class RadGridView : Control, ISupportInitialize
    {
        private readonly DataGridView view = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            MultiSelect = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = SystemColors.Window
        };
        private readonly Label summary = new Label {Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleCenter};
        private object dataSource;

        public RadGridView()
        {
            MasterTemplate = new MasterGridViewTemplate();
            MasterView = new GridViewInfo(MasterTemplate);
            Rows = new GridViewRowCollection(this);
            Controls.Add(view);
            Controls.Add(summary);
            view.CellFormatting += View_CellFormatting;
            view.CellPainting += View_CellPainting;
        }

        public event CellFormattingEventHandler CellFormatting;

        public MasterGridViewTemplate MasterTemplate { get; private set; }
        public GridViewInfo MasterView { get; private set; }
        public GridViewRowCollection Rows { get; private set; }
        public bool ReadOnly { get; set; }
        public bool ShowHeaderCellButtons { get; set; }

        public int RowCount { get { return Rows.Count; } }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // Only a DataTable yields rows here, and only into template columns matched by
                // FieldName; AutoGenerateColumns is ignored, whereas Telerik also binds other list
                // sources and generates columns when that flag is true.
                Rows.Load(value as DataTable);
            }
        }

        /// <summary>The row the user is on; the first row until the user picks another.</summary>
        public List<GridViewRowInfo> SelectedRows
        {
            get
            {
                var selected = new List<GridViewRowInfo>();
                if (view.CurrentRow != null)
                    selected.Add((GridViewRowInfo) view.CurrentRow.Tag);
                else if (view.Rows.Count > 0)
                    selected.Add((GridViewRowInfo) view.Rows[0].Tag);
                return selected;
            }
        }

        public void BeginInit() { }

        /// <summary>
        /// Columns and ReadOnly reach the view only here. ShowRow skips rows while the view's
        /// column count differs from the template's, so columns added after EndInit show nothing
        /// until it runs again. Telerik shows columns as they are added.
        /// </summary>
        public void EndInit()
        {
            view.Columns.Clear();
            foreach (var column in MasterTemplate.Columns)
            {
                var shown = new DataGridViewTextBoxColumn
                {
                    Name = column.Name,
                    HeaderText = column.HeaderText,
                    Width = column.Width,
                    Visible = column.IsVisible,
                    ReadOnly = column.ReadOnly || ReadOnly
                };
                shown.DefaultCellStyle.Alignment = (DataGridViewContentAlignment) column.TextAlignment;
                shown.DefaultCellStyle.WrapMode = column.WrapText ? DataGridViewTriState.True : DataGridViewTriState.False;
                view.Columns.Add(shown);
            }
            view.ReadOnly = ReadOnly;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = MasterTemplate.AllowDeleteRow && !ReadOnly;
            ShowRows();
        }

        internal void ShowRows()
        {
            view.Rows.Clear();
            foreach (var row in Rows.All)
                ShowRow(row);
            if (Rows.Count == 0)
                ShowSummary();
        }

        /// <summary>Adds one model row to the view and updates the summary.</summary>
        internal void ShowRow(GridViewRowInfo row)
        {
            if (view.Columns.Count == MasterTemplate.Columns.Count && view.Columns.Count > 0)
            {
                var index = view.Rows.Add(row.Cells.ConvertAll(cell => cell.Value).ToArray());
                view.Rows[index].Tag = row;
            }
            ShowSummary();
        }

        /// <summary>
        /// Every item shows the row count in one label under the grid, whatever its Aggregate and
        /// Name are; Telerik places each value in a summary row, under the column its Name gives.
        /// </summary>
        private void ShowSummary()
        {
            var totals = new List<string>();
            foreach (var summaryRow in MasterTemplate.SummaryRowsBottom)
                foreach (var item in summaryRow.Items)
                    totals.Add(string.Format(item.FormatString, RowCount));
            summary.Text = string.Join("  ", totals);
            summary.Visible = totals.Count > 0;
        }

        private GridViewCellInfo CellAt(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0)
                return null;
            var row = view.Rows[rowIndex].Tag as GridViewRowInfo;
            return row == null ? null : row.Cells[columnIndex];
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
                return;
            cell.CellElement.InheritedRightToLeft = RightToLeft == RightToLeft.Yes;
            // The args carry only the column index and the cell element, where Telerik's also give
            // the column and the row.
            if (CellFormatting != null)
                CellFormatting(this, new CellFormattingEventArgs(e.ColumnIndex, cell.CellElement));
            if (cell.Style.CustomizeFill)
                e.CellStyle.BackColor = cell.Style.BackColor;
        }

        /// <summary>A cell whose element is left-to-right inside a right-to-left grid draws its own text.</summary>
        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || cell.CellElement.RightToLeft || RightToLeft != RightToLeft.Yes)
                return;
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            var selected = (e.State & DataGridViewElementStates.Selected) != 0;
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, e.CellBounds,
                                  selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                                  TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }
    }
}
