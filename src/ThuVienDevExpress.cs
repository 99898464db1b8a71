/*
 * Static helpers that apply display settings to DevExpress grid columns, editors, repository items
 * and grid views, and that act on a GridView's selected rows or a TreeList's nodes. No state is
 * kept between calls. Each method writes formats, masks, fonts or colors straight onto the objects
 * it is given, so a later call on the same object overwrites what an earlier one set. The
 * formatting overloads take params arrays, so a caller can pass any number of targets, and passing
 * none does nothing. The row and node helpers read data through GetDataRow or GetDisplayText, then
 * change selection, focus or the underlying DataTable.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace RenviRex
{
    public class ThuVienDevExpress
    {
        #region "Disable Form VS DevExpress"
        /// <summary>
        /// Both flags follow state: passing false makes the column read-only and skipped by
        /// keyboard focus, and passing true restores both.
        /// </summary>
        public static void Set_Disable_Column(GridColumn cl, bool state)
        {
            cl.OptionsColumn.AllowEdit = state;
            cl.OptionsColumn.AllowFocus = state;
        }
        #endregion
        #region"Set Giao Diện Form Danh Mục"
        /// <summary>
        /// Centers the form on screen and gives it a starting size of 700 by 400 pixels. It must
        /// run before the form is shown, because StartPosition only takes effect at that point.
        /// </summary>
        public static void SetInterfaceDanhMuc(Form frm)
        {
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Size = new Size(700, 400);

        }
        #endregion
        #region "Set Display of Editor"
        /// <summary>
        /// With have true the search mode is AutoFilter; with false it is AutoComplete.
        /// </summary>
        public static void SetAutoPopup_LookUpEdit(LookUpEdit lookUpEdit, bool have)
        {
            if (have == true)
                lookUpEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            else
                lookUpEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
        }
        /// <summary>
        /// Pairs a grouped integer display format with the matching n0 edit mask, so the value
        /// looks the same while viewing and typing. For example, 1234567 shows as 1,234,567 using
        /// the current culture's group separator. The text is drawn in red.
        /// </summary>
        public static void SetDisplayCurrent_SpinEdit(params SpinEdit[] spinEdit)
        {
            for (int i = 0; i < spinEdit.Length; i++)
            {
                spinEdit[i].Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                spinEdit[i].Properties.DisplayFormat.FormatString = "#,0";
                spinEdit[i].Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                spinEdit[i].Properties.EditMask = "n0";
                spinEdit[i].ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Day, month, then four-digit year, with no time part. The mask, edit and display strings
        /// are kept identical, so text typed under the mask parses back with the same layout.
        /// </summary>
        public static void SetDisplayDate_EditDate(params DateEdit[] date)
        {
            for (int i = 0; i < date.Length; i++)
            {
                date[i].Properties.EditMask = "dd/MM/yyyy";
                date[i].Properties.EditFormat.FormatString = "dd/MM/yyyy";
                date[i].Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            }

        }
        /// <summary>
        /// Uses hh with tt, a 12-hour clock with an AM/PM designator, so a time of 14:05 appears as
        /// 02:05 PM. The grid column and repository helpers below use HH, a 24-hour clock, instead.
        /// </summary>
        public static void SetDisplayDate_EditDateTime(params DateEdit[] date)
        {
            for (int i = 0; i < date.Length; i++)
            {
                date[i].Properties.EditMask = "dd/MM/yyyy hh:mm tt";
                date[i].Properties.EditFormat.FormatString = "dd/MM/yyyy hh:mm tt";
                date[i].Properties.DisplayFormat.FormatString = "dd/MM/yyyy hh:mm tt";
            }

        }
        #endregion

        #region "Set Display format VS DevExpress"
        /// <summary>
        /// Uses the same grouped integer format as SetDisplayNumber and also sets an 11-point Arial
        /// cell font. Only the values are formatted; no summary is added.
        /// </summary>
        public static void SetDisplayCurrent(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                col[i].DisplayFormat.FormatString = "#,0";
                col[i].AppearanceCell.Font = new Font("Arial", 11.0f);
            }
        }
        public static void SetDisplayNumber(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                col[i].DisplayFormat.FormatString = "#,0";
            }
        }
        /// <summary>
        /// Lets the caller pass any .NET numeric format string, such as "#,0.00", in place of the
        /// fixed "#,0".
        /// </summary>
        public static void SetDisplayNumber(string strFormat, params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                col[i].DisplayFormat.FormatString = strFormat;
            }
        }
        /// <summary>
        /// "#,0.#" keeps at most one decimal and drops it when it is zero. For example, 1234.56
        /// shows as 1,234.6 and 1234 shows as 1,234.
        /// </summary>
        public static void SetDisplayNumberDecimal(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                col[i].DisplayFormat.FormatString = "#,0.#";
            }
        }
        /// <summary>
        /// Gives the columns a light cyan background. UseBackColor must be set, or the grid keeps
        /// its default cell color. SetKeyMeno does the same with a light red tint.
        /// </summary>
        public static void SetKeyField(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].AppearanceCell.BackColor = System.Drawing.Color.FromArgb(0xc0, 0xff, 0xff);
                col[i].AppearanceCell.Options.UseBackColor = true;
            }
        }
        public static void SetKeyMeno(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].AppearanceCell.BackColor = System.Drawing.Color.FromArgb(0xff, 0xc0, 0xc0);
                col[i].AppearanceCell.Options.UseBackColor = true;
            }
        }
        /// <summary>
        /// Besides the day-first date format, this paints the cells light yellow with black text.
        /// It is the same tint SetDisplayDateTime uses, so date columns stand out.
        /// </summary>
        public static void SetDisplayDate(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                col[i].DisplayFormat.FormatString = "dd/MM/yyyy";
                col[i].AppearanceCell.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xc0);
                col[i].AppearanceCell.Options.UseBackColor = true;
                col[i].AppearanceCell.ForeColor = Color.Black;
                col[i].AppearanceCell.Options.UseBackColor = true;
                col[i].AppearanceCell.Options.UseForeColor = true;
                
            }
        }
        public static void SetDisplayDateTime(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                col[i].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                col[i].AppearanceCell.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xc0);
                col[i].AppearanceCell.Options.UseBackColor = true;
            }
        }
        /// <summary>
        /// Sets the display, edit and mask formats on a repository editor together. A grid cell
        /// that uses this editor then shows and accepts the same day-first layout in both view and
        /// edit modes.
        /// </summary>
        public static void SetRepository_EditDate(params RepositoryItemDateEdit[] repository)
        {
            for (int i = 0; i < repository.Length; i++)
            {
                repository[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repository[i].DisplayFormat.FormatString = "dd/MM/yyyy";
                repository[i].EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repository[i].EditFormat.FormatString = "dd/MM/yyyy";
                repository[i].Mask.EditMask = "dd/MM/yyyy";
            }
        }
        public static void SetRepository_EditDateTime(params RepositoryItemDateEdit[] repository)
        {
            for (int i = 0; i < repository.Length; i++)
            {
                repository[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime; 
                repository[i].DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                repository[i].EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repository[i].EditFormat.FormatString = "dd/MM/yyyy HH:mm";
                repository[i].Mask.EditMask = "dd/MM/yyyy HH:mm";
            }
        }


        /// <summary>
        /// Turns on a Sum total in the footer for each column; it only appears when the view's
        /// footer is shown. With "#,#" a total of 1234567 shows as 1,234,567, but a total of zero
        /// renders as empty text because # digits print nothing for zero.
        /// </summary>
        public static void SetDisplayTotalNumber(params GridColumn[] col)
        {
            for (int i = 0; i < col.Length; i++)
            {
                col[i].SummaryItem.DisplayFormat = "{0:#,#}";
                col[i].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            }
        }
        #endregion

        #region "Hàm Thao Tác Form VS GirdView"

        public static void SetFormatForGridView_SELECT_CELL(GridView grv)
        {
            grv.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(0xc0, 0xc0, 0xff);
        }


        /// <summary>
        /// Header text is 7-point bold Tahoma, rows are 10-point dark navy, and group rows are
        /// 11-point bold. The Use flags make the view honor these settings over its paint scheme.
        /// The three-argument overload below differs only in taking the header and row sizes as
        /// parameters.
        /// </summary>
        public static void SetFormatForGridView(GridView grv)
        {
            grv.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 7.0F, System.Drawing.FontStyle.Bold);
            grv.Appearance.HeaderPanel.Options.UseFont = true;
            grv.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10.0F);
            grv.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(0x00, 0x00, 0x40);
            grv.Appearance.Row.Options.UseFont = true;
            grv.Appearance.Row.Options.UseForeColor = true;
            grv.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 11.0F, System.Drawing.FontStyle.Bold);
        }
        public static void SetFormatFooterPanelGrid(GridView grv)
        {
            grv.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Red;
            grv.Appearance.FooterPanel.Options.UseForeColor = true;
        }
        /// <summary>
        /// Set Font to Girdview
        /// </summary>
        /// <param name="grv">GridView cần Set</param>
        /// <param name="fs_Hearder">chỉnh font cho phần header</param>
        /// <param name="fs_Row">chỉnh font cho phần chỉ dòng</param>
        public static void SetFormatForGridView(GridView grv, float fs_Hearder, float fs_Row)
        {
            grv.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", fs_Hearder, System.Drawing.FontStyle.Bold);
            grv.Appearance.HeaderPanel.Options.UseFont = true;
            grv.Appearance.Row.Font = new System.Drawing.Font("Tahoma", fs_Row);
            grv.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(0x00, 0x00, 0x40);
            grv.Appearance.Row.Options.UseFont = true;
            grv.Appearance.Row.Options.UseForeColor = true;
            grv.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 11.0F, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Applies the base formatting first. Then, when grvHasSelect is true, it adds a light
        /// green focused-cell background; called with false it behaves like the one-argument
        /// overload.
        /// </summary>
        public static void SetFormatForGridView(GridView grv, bool grvHasSelect)
        {
            SetFormatForGridView(grv);
            if (grvHasSelect == true)
            {
                grv.Appearance.FocusedCell.BackColor = Color.FromArgb(192, 255, 192);
                grv.Appearance.FocusedCell.Options.UseBackColor = true;
            }            
        }
        /// <summary>
        /// Set title for Group GridView
        /// </summary>
        /// <param name="grv">tên GridView cần set title</param>
        public static void SetTitleGroupGrv(GridView grv)
        {
            // Replaces the prompt text the group panel shows while no column is grouped.
            grv.GroupPanelText = "Hãy kéo tên cột vào tại đây để xem dữ liệu theo nhóm";
        }
        #endregion

        #region "Xóa Dòng GridView"
        /// <summary>
        /// Deletes the DataRows behind every selected row. Nothing happens for a null view or an
        /// empty selection.
        /// </summary>
        public static void DeleteRow_GRV(GridView grv)
        {            
            if (grv == null || grv.SelectedRowsCount == 0) return;
            // Row handles are turned into DataRow objects before anything is deleted, because
            // deleting shifts handles and the selection. Collecting first keeps every selected row
            // targeted. For example, with handles 3 and 7 selected, both rows are captured before
            // either is deleted.
            DataRow[] rows = new DataRow[grv.SelectedRowsCount];
            for (int i = 0; i < grv.SelectedRowsCount; i++)            
                rows[i] = grv.GetDataRow(grv.GetSelectedRows()[i]);            
            // BeginSort holds back re-sorting and refreshing while the rows are deleted. The
            // finally block guarantees the matching EndSort runs even if a Delete throws.
            grv.BeginSort();
            try
            {
                foreach (DataRow row in rows)
                {
                    // Group rows return null from GetDataRow and are skipped. Delete marks a row
                    // as Deleted in its DataTable, or removes it outright if it was newly Added.
                    // The change only reaches a database if the caller saves the table.
                    if (row != null)
                        row.Delete();
                }
            }
            finally
            {
                // this will invoke update of controller
                grv.EndSort();
                // Returns keyboard focus to the grid after the rows are removed.
                grv.Focus();
            }
        }
        #endregion

        #region "Lấy ID trên dòng GRV"
        /// <summary>
        /// Returns the selected data rows' values for fieldName as strings, in selection order. It
        /// returns null for a null view, an empty selection, or any exception such as an unknown
        /// fieldName, so callers must test for null before using the list.
        /// </summary>
        public static ArrayList getID_SelectRow(GridView grv, string fieldName)
        {
            try
            {
                ArrayList arr = new ArrayList();
                if (grv == null || grv.SelectedRowsCount == 0) return null;
                DataRow[] rows = new DataRow[grv.SelectedRowsCount];
                for (int i = 0; i < grv.SelectedRowsCount; i++)
                {
                    rows[i] = grv.GetDataRow(grv.GetSelectedRows()[i]);
                    // Every value is stored as a string, so a DBNull field comes out as an empty
                    // string and numeric IDs lose their type. Group rows have no DataRow and are
                    // skipped.
                    if (rows[i] != null)
                        arr.Add(rows[i][fieldName].ToString());
                }
                return arr;
            }
            catch
            {
                return null;
            }
            
        }
        /// <summary>
        /// Returns one entry per selected row, in selection order. Unlike getID_SelectRow it does
        /// not filter, so a selected group row leaves a null in the array. It returns null for a
        /// null view, an empty selection or an exception.
        /// </summary>
        public static DataRow[] get_DataRow_Select(GridView grv, string fieldName)
        {
            try
            {
                if (grv == null || grv.SelectedRowsCount == 0) return null;
                DataRow[] rows = new DataRow[grv.SelectedRowsCount];
                for (int i = 0; i < grv.SelectedRowsCount; i++)
                    rows[i] = grv.GetDataRow(grv.GetSelectedRows()[i]);
                return rows;
            }
            catch
            {
                return null;
            }

        }
        #endregion

        #region "Tìm kiếm trong dòng GRV"
        /// <summary>
        /// Focuses and selects the first row whose fieldName text matches str_value, scanning row
        /// handles upward from 0 and ignoring case. With isContain true a substring match is
        /// enough; otherwise the whole text must be equal. For example, with str_value "AB", a row
        /// whose text is "xabc" matches when isContain is true, but with false it must read "ab".
        /// If nothing matches, or an exception such as an unknown fieldName is caught, focus stays
        /// where it was.
        /// </summary>
        public static void FindRowGrv(GridView grv, string fieldName, string str_value, bool isContain)
        {
            try
            {
                if (str_value == null) return;
                string str = string.Empty;
                int index = -1;
                str_value = str_value.ToLower();
                for (int i = 0; i < grv.RowCount; i++)
                {
                    DataRow row = grv.GetDataRow(i);
                    // Group rows have no DataRow behind them, so the scan moves past them.
                    if (row == null) continue;
                    str = row[fieldName].ToString().ToLower();
                    if (isContain == true)
                    {
                        if (str.Contains(str_value) == true)
                        {
                            index = i;
                            break;
                        }
                    }
                    else
                    {
                        if (str == str_value)
                        {
                            index = i;
                            break;
                        }
                    }
                }
                    if (index >= 0)
                    {
                        grv.FocusedRowHandle = index;
                        grv.SelectRow(index);
                    }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shorthand for an exact match: the same case-insensitive search, comparing whole text
        /// only.
        /// </summary>
        public static void FindRowGrv(GridView grv, string fieldName, string str_value)
        {
            ThuVienDevExpress.FindRowGrv(grv, fieldName, str_value, false);
        }
        #endregion

        #region "Tìm kiếm trong code"
        /// <summary>
        /// Searches only two levels, each root node and then its direct children, comparing the
        /// display text in col_find with str_value.ToString() exactly and case-sensitively. The
        /// first match in that order is selected and focused, and the search stops there. Deeper
        /// nodes are never examined.
        /// </summary>
        public static void Find_TreeView(TreeList tree, TreeListColumn col_find, object str_value)
        {
            foreach (TreeListNode node in tree.Nodes)
            {
              
                    string str = node.GetDisplayText(col_find);
                    // A root match leaves the loop with break, and a child match below leaves with
                    // return; either one ends the whole search.
                    if (str == str_value.ToString())
                    {
                        node.Selected = true;
                        tree.SetFocusedNode(node);                        
                        break;
                    }
                    else
                    {
                        if (node.HasChildren)
                        {
                            foreach (TreeListNode node1 in node.Nodes)
                            {
                                str = node1.GetDisplayText(col_find);
                                if (str == str_value.ToString())
                                {
                                    node1.Selected = true;
                                    tree.SetFocusedNode(node1);
                                    return;
                                }
                            }
                        }
                    }             
            }
        }
        #endregion
    }
}
