// Stand-in for DevExpress WinForms (not the real controls: no painting), written from the calls of
// src/ThuVienDevExpress.cs: a grid bound to a DataTable, whose view shows the table's DefaultView.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        public GridControl()
        {
            MainView = new GridView(this);
        }

        public DataTable DataSource { get; set; }
        public GridView MainView { get; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public class GridColumnSummaryItem
    {
        public string DisplayFormat { get; set; }
        public SummaryItemType SummaryType { get; set; }
    }

    public class GridColumn
    {
        public string FieldName { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    /// <summary>
    /// A row handle is a position among the visible rows; a negative handle is a group row.
    /// </summary>
    public class GridView
    {
        // What is selected, in the order selected: a DataRow, or a group row's handle.
        private readonly List<object> selection = new List<object>();
        // The rows as they stood at BeginSort, shown until EndSort.
        private DataRow[] heldRows;

        public GridView(GridControl gridControl = null)
        {
            GridControl = gridControl;
        }

        public GridControl GridControl { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public string GroupPanelText { get; set; }
        public int FocusedRowHandle { get; set; }

        private DataRow[] Rows
        {
            get
            {
                if (heldRows != null) return heldRows;
                if (GridControl == null || GridControl.DataSource == null) return new DataRow[0];
                return GridControl.DataSource.DefaultView.Cast<DataRowView>().Select(view => view.Row).ToArray();
            }
        }

        public int RowCount
        {
            get { return Rows.Length; }
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRow[] rows = Rows;
            return rowHandle >= 0 && rowHandle < rows.Length ? rows[rowHandle] : null;
        }

        public void SelectRow(int rowHandle)
        {
            object selected = rowHandle < 0 ? rowHandle : (object)GetDataRow(rowHandle);
            if (selected != null && !selection.Contains(selected))
                selection.Add(selected);
        }

        /// <summary>
        /// The handles of the selected rows that the view still shows, in the order selected.
        /// </summary>
        public int[] GetSelectedRows()
        {
            DataRow[] rows = Rows;
            return selection.Where(selected => selected is int || rows.Contains(selected))
                .Select(selected => selected as int? ?? System.Array.IndexOf(rows, selected)).ToArray();
        }

        public void BeginSort()
        {
            heldRows = Rows;
        }

        public void EndSort()
        {
            heldRows = null;
        }

        public void Focus()
        {
            if (GridControl != null) GridControl.Focus();
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
    }
}
