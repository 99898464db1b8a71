using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace RenviRex.Tests
{
    public class ThuVienDevExpressTests
    {
        /// <summary>
        /// Returns the view of a new grid bound to a table of IDs 1 to n with the given names.
        /// AcceptChanges leaves the rows Unchanged, so Delete marks them Deleted instead of
        /// detaching them as it would Added rows, and the RowState checks below rely on that.
        /// </summary>
        private static GridView BoundView(params string[] names)
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            for (int i = 0; i < names.Length; i++)
                table.Rows.Add(i + 1, names[i]);
            table.AcceptChanges();
            GridControl grid = new GridControl();
            grid.DataSource = table;
            return grid.MainView;
        }

        #region "Settings"
        /// <summary>
        /// The bool is the allow value for both editing and focus: false locks the column, and the
        /// second call shows that true unlocks it again.
        /// </summary>
        [Fact]
        public void Set_Disable_Column_LocksAndUnlocks()
        {
            GridColumn col = new GridColumn();
            ThuVienDevExpress.Set_Disable_Column(col, false);
            Assert.False(col.OptionsColumn.AllowEdit);
            Assert.False(col.OptionsColumn.AllowFocus);
            ThuVienDevExpress.Set_Disable_Column(col, true);
            Assert.True(col.OptionsColumn.AllowEdit);
            Assert.True(col.OptionsColumn.AllowFocus);
        }

        /// <summary>
        /// Expects a fixed 700 by 400 size and a screen-centred start position, whatever size the
        /// new form had.
        /// </summary>
        [Fact]
        public void SetInterfaceDanhMuc_SizesAndCentresForm()
        {
            using (Form frm = new Form())
            {
                ThuVienDevExpress.SetInterfaceDanhMuc(frm);
                Assert.Equal(new Size(700, 400), frm.Size);
                Assert.Equal(FormStartPosition.CenterScreen, frm.StartPosition);
            }
        }

        /// <summary>
        /// True chooses AutoFilter and false AutoComplete; reusing one editor shows that the second
        /// call overwrites the first.
        /// </summary>
        [Fact]
        public void SetAutoPopup_LookUpEdit_ChoosesSearchMode()
        {
            LookUpEdit edit = new LookUpEdit();
            ThuVienDevExpress.SetAutoPopup_LookUpEdit(edit, true);
            Assert.Equal(SearchMode.AutoFilter, edit.Properties.SearchMode);
            ThuVienDevExpress.SetAutoPopup_LookUpEdit(edit, false);
            Assert.Equal(SearchMode.AutoComplete, edit.Properties.SearchMode);
        }

        /// <summary>
        /// Two editors go in one params array, so a loop that reached only the first would fail;
        /// with an invariant culture, "#,0" shows 1234 as 1,234.
        /// </summary>
        [Fact]
        public void SetDisplayCurrent_SpinEdit_FormatsEveryEditor()
        {
            SpinEdit[] edits = { new SpinEdit(), new SpinEdit() };
            ThuVienDevExpress.SetDisplayCurrent_SpinEdit(edits);
            foreach (SpinEdit edit in edits)
            {
                Assert.Equal(FormatType.Numeric, edit.Properties.DisplayFormat.FormatType);
                Assert.Equal("#,0", edit.Properties.DisplayFormat.FormatString);
                Assert.Equal(MaskType.Numeric, edit.Properties.Mask.MaskType);
                Assert.Equal("n0", edit.Properties.Mask.EditMask);
                Assert.Equal(Color.Red, edit.ForeColor);
            }
        }

        /// <summary>
        /// Date editors get dd/MM/yyyy as mask, edit format and display format alike. The date-time
        /// editor uses hh:mm tt, a 12-hour clock with an AM/PM designator, unlike the 24-hour HH:mm
        /// that the column and repository tests expect.
        /// </summary>
        [Fact]
        public void SetDisplayDate_FormatsEveryDateEditor()
        {
            DateEdit[] dates = { new DateEdit(), new DateEdit() };
            DateEdit dateTime = new DateEdit();
            ThuVienDevExpress.SetDisplayDate_EditDate(dates);
            ThuVienDevExpress.SetDisplayDate_EditDateTime(dateTime);
            foreach (DateEdit date in dates)
            {
                Assert.Equal("dd/MM/yyyy", date.Properties.Mask.EditMask);
                Assert.Equal("dd/MM/yyyy", date.Properties.EditFormat.FormatString);
                Assert.Equal("dd/MM/yyyy", date.Properties.DisplayFormat.FormatString);
            }
            Assert.Equal("dd/MM/yyyy hh:mm tt", dateTime.Properties.Mask.EditMask);
            Assert.Equal("dd/MM/yyyy hh:mm tt", dateTime.Properties.EditFormat.FormatString);
            Assert.Equal("dd/MM/yyyy hh:mm tt", dateTime.Properties.DisplayFormat.FormatString);
        }

        /// <summary>
        /// Every column ends up Numeric. With an invariant culture, 1234.56 reads 1,235 under
        /// "#,0", 1,234.56 under "#,0.00" and 1,234.6 under "#,0.#", and the last gives plain 1,234
        /// for 1234.
        /// </summary>
        [Fact]
        public void SetDisplayNumber_FormatsColumnsAsNumbers()
        {
            GridColumn current = new GridColumn(), number = new GridColumn(), custom = new GridColumn(), dec = new GridColumn();
            ThuVienDevExpress.SetDisplayCurrent(current);
            ThuVienDevExpress.SetDisplayNumber(number);
            ThuVienDevExpress.SetDisplayNumber("#,0.00", custom);
            ThuVienDevExpress.SetDisplayNumberDecimal(dec);
            foreach (GridColumn col in new[] { current, number, custom, dec })
                Assert.Equal(FormatType.Numeric, col.DisplayFormat.FormatType);
            Assert.Equal("#,0", current.DisplayFormat.FormatString);
            // OriginalFontName is the name that was asked for, so this check holds even where
            // Arial is missing and the font falls back to another family.
            Assert.Equal("Arial", current.AppearanceCell.Font.OriginalFontName);
            Assert.Equal(11f, current.AppearanceCell.Font.Size);
            Assert.Equal("#,0", number.DisplayFormat.FormatString);
            Assert.Equal("#,0.00", custom.DisplayFormat.FormatString);
            Assert.Equal("#,0.#", dec.DisplayFormat.FormatString);
        }

        /// <summary>
        /// Date-only and date-time columns share the DateTime type and the back colour; only the
        /// date-only helper is checked for black text, and each colour check is paired with its Use
        /// flag.
        /// </summary>
        [Fact]
        public void SetDisplayDate_FormatsColumnsAsDates()
        {
            GridColumn date = new GridColumn(), dateTime = new GridColumn();
            ThuVienDevExpress.SetDisplayDate(date);
            ThuVienDevExpress.SetDisplayDateTime(dateTime);
            Assert.Equal(FormatType.DateTime, date.DisplayFormat.FormatType);
            Assert.Equal("dd/MM/yyyy", date.DisplayFormat.FormatString);
            Assert.Equal(Color.Black, date.AppearanceCell.ForeColor);
            Assert.True(date.AppearanceCell.Options.UseForeColor);
            Assert.Equal(FormatType.DateTime, dateTime.DisplayFormat.FormatType);
            Assert.Equal("dd/MM/yyyy HH:mm", dateTime.DisplayFormat.FormatString);
            foreach (GridColumn col in new[] { date, dateTime })
            {
                Assert.Equal(Color.FromArgb(0xff, 0xff, 0xc0), col.AppearanceCell.BackColor);
                Assert.True(col.AppearanceCell.Options.UseBackColor);
            }
        }

        /// <summary>
        /// Key and memo columns get different back colours, each with UseBackColor set.
        /// </summary>
        [Fact]
        public void SetKeyField_SetKeyMeno_ColourCells()
        {
            GridColumn key = new GridColumn(), memo = new GridColumn();
            ThuVienDevExpress.SetKeyField(key);
            ThuVienDevExpress.SetKeyMeno(memo);
            Assert.Equal(Color.FromArgb(0xc0, 0xff, 0xff), key.AppearanceCell.BackColor);
            Assert.Equal(Color.FromArgb(0xff, 0xc0, 0xc0), memo.AppearanceCell.BackColor);
            Assert.True(key.AppearanceCell.Options.UseBackColor);
            Assert.True(memo.AppearanceCell.Options.UseBackColor);
        }

        /// <summary>
        /// Repository items use a 24-hour HH:mm for date-time; EditMask is read through the stub
        /// property that returns Mask.EditMask.
        /// </summary>
        [Fact]
        public void SetRepository_EditDate_FormatsRepositoryItems()
        {
            RepositoryItemDateEdit date = new RepositoryItemDateEdit(), dateTime = new RepositoryItemDateEdit();
            ThuVienDevExpress.SetRepository_EditDate(date);
            ThuVienDevExpress.SetRepository_EditDateTime(dateTime);
            foreach (RepositoryItemDateEdit item in new[] { date, dateTime })
            {
                Assert.Equal(FormatType.DateTime, item.DisplayFormat.FormatType);
                Assert.Equal(FormatType.DateTime, item.EditFormat.FormatType);
            }
            Assert.Equal("dd/MM/yyyy", date.DisplayFormat.FormatString);
            Assert.Equal("dd/MM/yyyy", date.EditFormat.FormatString);
            Assert.Equal("dd/MM/yyyy", date.EditMask);
            Assert.Equal("dd/MM/yyyy HH:mm", dateTime.DisplayFormat.FormatString);
            Assert.Equal("dd/MM/yyyy HH:mm", dateTime.EditFormat.FormatString);
            Assert.Equal("dd/MM/yyyy HH:mm", dateTime.EditMask);
        }

        /// <summary>
        /// The footer sums the column with "{0:#,#}", so a total of 1234567 reads 1,234,567 in an
        /// invariant culture, and a total of 0 gives an empty string because # shows no digit for
        /// zero.
        /// </summary>
        [Fact]
        public void SetDisplayTotalNumber_SumsInFooter()
        {
            GridColumn col = new GridColumn();
            ThuVienDevExpress.SetDisplayTotalNumber(col);
            Assert.Equal(SummaryItemType.Sum, col.SummaryItem.SummaryType);
            Assert.Equal("{0:#,#}", col.SummaryItem.DisplayFormat);
        }

        /// <summary>
        /// The plain overload gives 7-point headers and 10-point rows, the float overload takes the
        /// header size then the row size, and the bool overload also colours the focused cell.
        /// Plain then gets SELECT_CELL, the footer colour and the group text, so its focused cell
        /// takes the other colour. The loop checks what all three share.
        /// </summary>
        [Fact]
        public void SetFormatForGridView_StylesView()
        {
            GridView plain = new GridView(), sized = new GridView(), select = new GridView();
            ThuVienDevExpress.SetFormatForGridView(plain);
            ThuVienDevExpress.SetFormatForGridView(sized, 9f, 12f);
            ThuVienDevExpress.SetFormatForGridView(select, true);
            ThuVienDevExpress.SetFormatForGridView_SELECT_CELL(plain);
            ThuVienDevExpress.SetFormatFooterPanelGrid(plain);
            ThuVienDevExpress.SetTitleGroupGrv(plain);
            foreach (GridView grv in new[] { plain, sized, select })
            {
                Assert.True(grv.Appearance.HeaderPanel.Font.Bold);
                Assert.Equal(Color.FromArgb(0x00, 0x00, 0x40), grv.Appearance.Row.ForeColor);
                Assert.True(grv.Appearance.Row.Options.UseFont && grv.Appearance.Row.Options.UseForeColor);
                Assert.Equal(11f, grv.Appearance.GroupRow.Font.Size);
            }
            Assert.Equal(7f, plain.Appearance.HeaderPanel.Font.Size);
            Assert.Equal(10f, plain.Appearance.Row.Font.Size);
            Assert.Equal(9f, sized.Appearance.HeaderPanel.Font.Size);
            Assert.Equal(12f, sized.Appearance.Row.Font.Size);
            Assert.Equal(Color.FromArgb(192, 255, 192), select.Appearance.FocusedCell.BackColor);
            Assert.True(select.Appearance.FocusedCell.Options.UseBackColor);
            Assert.Equal(Color.FromArgb(0xc0, 0xc0, 0xff), plain.Appearance.FocusedCell.BackColor);
            Assert.Equal(Color.Red, plain.Appearance.FooterPanel.ForeColor);
            Assert.True(plain.Appearance.FooterPanel.Options.UseForeColor);
            Assert.Equal("Hãy kéo tên cột vào tại đây để xem dữ liệu theo nhóm", plain.GroupPanelText);
        }
        #endregion

        #region "Selected rows"
        /// <summary>
        /// Selects handles 2 then 0, so An and Chi go. The DataView hides Deleted rows, leaving
        /// Binh and Dung at handles 0 and 1, and the selected count drops to 0 because the stub
        /// skips selected rows the view no longer shows.
        /// </summary>
        [Fact]
        public void DeleteRow_GRV_DeletesSelectedRows()
        {
            GridView grv = BoundView("An", "Binh", "Chi", "Dung");
            // The rows are kept before the delete because GetDataRow cannot reach them once the
            // view hides them.
            DataRow first = grv.GetDataRow(0), third = grv.GetDataRow(2);
            grv.SelectRow(2);
            grv.SelectRow(0);
            ThuVienDevExpress.DeleteRow_GRV(grv);
            Assert.Equal(DataRowState.Deleted, first.RowState);
            Assert.Equal(DataRowState.Deleted, third.RowState);
            Assert.Equal(2, grv.RowCount);
            Assert.Equal("Binh", grv.GetDataRow(0)["Name"]);
            Assert.Equal("Dung", grv.GetDataRow(1)["Name"]);
            Assert.Equal(0, grv.SelectedRowsCount);
        }

        /// <summary>
        /// A null view must not throw, and with nothing selected nothing is deleted. Selecting
        /// group handle -1 together with row 1 deletes only Binh, so a negative handle is skipped
        /// rather than taken as a data row.
        /// </summary>
        [Fact]
        public void DeleteRow_GRV_SkipsGroupRowAndNeedsSelection()
        {
            ThuVienDevExpress.DeleteRow_GRV(null);
            GridView grv = BoundView("An", "Binh");
            ThuVienDevExpress.DeleteRow_GRV(grv);
            Assert.Equal(2, grv.RowCount);
            grv.SelectRow(-1);
            grv.SelectRow(1);
            ThuVienDevExpress.DeleteRow_GRV(grv);
            Assert.Equal(1, grv.RowCount);
            Assert.Equal("An", grv.GetDataRow(0)["Name"]);
        }

        /// <summary>
        /// The order of selection, not the row order, sets the result order: handles 2 then 0 give
        /// IDs 3 and 1, and getID_SelectRow returns them as the strings "3" and "1" although the
        /// column holds ints.
        /// </summary>
        [Fact]
        public void ReadSelection_ReturnsValuesAndRowsInOrderSelected()
        {
            GridView grv = BoundView("An", "Binh", "Chi");
            grv.SelectRow(2);
            grv.SelectRow(0);
            Assert.Equal(new object[] { "3", "1" }, ThuVienDevExpress.getID_SelectRow(grv, "ID").ToArray());
            Assert.Equal(new[] { grv.GetDataRow(2), grv.GetDataRow(0) }, ThuVienDevExpress.get_DataRow_Select(grv, "ID"));
        }

        /// <summary>
        /// Each of these cases gives null rather than an empty list: no view, a view with no
        /// selection, and a field the table lacks.
        /// </summary>
        [Fact]
        public void ReadSelection_ReturnsNullWithoutViewSelectionOrField()
        {
            GridView grv = BoundView("An");
            Assert.Null(ThuVienDevExpress.getID_SelectRow(null, "ID"));
            Assert.Null(ThuVienDevExpress.get_DataRow_Select(null, "ID"));
            Assert.Null(ThuVienDevExpress.getID_SelectRow(grv, "ID"));
            Assert.Null(ThuVienDevExpress.get_DataRow_Select(grv, "ID"));
            grv.SelectRow(0);
            Assert.Null(ThuVienDevExpress.getID_SelectRow(grv, "NoSuchField"));
        }
        #endregion

        #region "Find"
        /// <summary>
        /// Sorting Name descending puts Tran Binh, Nguyen An and Le Binh at handles 0 to 2. The
        /// case-ignoring contains search for BINH must therefore focus visible handle 0, not table
        /// index 1, and select only that row.
        /// </summary>
        [Fact]
        public void FindRowGrv_ContainsIgnoringCaseFocusesVisibleRow()
        {
            GridView grv = BoundView("Nguyen An", "Tran Binh", "Le Binh");
            grv.GridControl.DataSource.DefaultView.Sort = "Name DESC";
            ThuVienDevExpress.FindRowGrv(grv, "Name", "BINH", true);
            Assert.Equal(0, grv.FocusedRowHandle);
            Assert.Equal(new[] { 0 }, grv.GetSelectedRows());
            Assert.Equal("Tran Binh", grv.GetDataRow(0)["Name"]);
        }

        /// <summary>
        /// Without the fourth argument the match is whole-value but ignores case. Bin finds nothing
        /// and leaves focus and selection at 2. AN skips Binh An and hits an at handle 1, and that
        /// handle is added after 2 rather than replacing the selection.
        /// </summary>
        [Fact]
        public void FindRowGrv_ExactMatchAndNoMatch()
        {
            GridView grv = BoundView("Binh An", "an", "Chi");
            grv.FocusedRowHandle = 2;
            grv.SelectRow(2);
            ThuVienDevExpress.FindRowGrv(grv, "Name", "Bin");
            Assert.Equal(2, grv.FocusedRowHandle);
            Assert.Equal(new[] { 2 }, grv.GetSelectedRows());
            ThuVienDevExpress.FindRowGrv(grv, "Name", "AN");
            Assert.Equal(1, grv.FocusedRowHandle);
            Assert.Equal(new[] { 2, 1 }, grv.GetSelectedRows());
        }

        /// <summary>
        /// The child B01 under A01 is found before the later top-level B01. A node's children are
        /// searched before the next top-level node, and the first hit ends the search, so only the
        /// child is selected and focused.
        /// </summary>
        [Fact]
        public void Find_TreeView_FirstMatchAmongChildrenEndsSearch()
        {
            TreeList tree = new TreeList();
            TreeListColumn col = tree.Columns.Add();
            TreeListNode parent = tree.AppendNode(new object[] { "A01" }, null);
            TreeListNode child = tree.AppendNode(new object[] { "B01" }, parent);
            TreeListNode later = tree.AppendNode(new object[] { "B01" }, null);
            ThuVienDevExpress.Find_TreeView(tree, col, "B01");
            Assert.True(child.Selected);
            Assert.False(later.Selected || parent.Selected);
            Assert.Same(child, tree.FocusedNode);
        }

        /// <summary>
        /// Value 3 sits on a grandchild two levels down and is not found, so FocusedNode stays
        /// null. Value 1 on a top-level node is found. The values here are ints, read through the
        /// column's index 0.
        /// </summary>
        [Fact]
        public void Find_TreeView_MatchesTopLevelAndSkipsDeeperLevels()
        {
            TreeList tree = new TreeList();
            TreeListColumn col = tree.Columns.Add();
            TreeListNode parent = tree.AppendNode(new object[] { 1 }, null);
            TreeListNode grandchild = tree.AppendNode(new object[] { 3 }, tree.AppendNode(new object[] { 2 }, parent));
            ThuVienDevExpress.Find_TreeView(tree, col, 3);
            Assert.False(grandchild.Selected);
            Assert.Null(tree.FocusedNode);
            ThuVienDevExpress.Find_TreeView(tree, col, 1);
            Assert.True(parent.Selected);
            Assert.Same(parent, tree.FocusedNode);
        }
        #endregion
    }
}
