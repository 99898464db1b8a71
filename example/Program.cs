/*
 * Builds a catalogue form and a four-row DataTable bound to a grid, then calls the
 * ThuVienDevExpress helpers on them and prints what each call leaves. The view is the grid's
 * MainView, so its rows are the table's DefaultView. The search, the selection and the delete all
 * act through that view in that order, so the rows printed last are those left after
 * DeleteRow_GRV.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using RenviRex;

// A catalogue form's code calling the library, on the DevExpress stand-in in stubs/.
internal static class Program
{
    private static void Main()
    {
        Form frm = new Form();
        ThuVienDevExpress.SetInterfaceDanhMuc(frm);
        Console.WriteLine("Form: " + frm.Size + ", " + frm.StartPosition);

        DataTable table = new DataTable();
        table.Columns.Add("ID", typeof(int));
        table.Columns.Add("Name", typeof(string));
        foreach (string name in new[] { "Bút bi", "Giấy A4", "Kẹp giấy", "Thước kẻ" })
            table.Rows.Add(table.Rows.Count + 1, name);
        // AcceptChanges leaves the four rows Unchanged, so a later delete marks them Deleted and
        // the DefaultView hides them instead of detaching them.
        table.AcceptChanges();
        GridControl grid = new GridControl();
        grid.DataSource = table;
        frm.Controls.Add(grid);

        GridView grv = grid.MainView;
        // colID belongs to no grid view, so the column calls below change only this object.
        GridColumn colID = new GridColumn { FieldName = "ID" };
        ThuVienDevExpress.SetFormatForGridView(grv, true);
        ThuVienDevExpress.SetTitleGroupGrv(grv);
        ThuVienDevExpress.SetKeyField(colID);
        ThuVienDevExpress.Set_Disable_Column(colID, false);
        Console.WriteLine("View styled; column ID editable: " + colID.OptionsColumn.AllowEdit);

        ThuVienDevExpress.FindRowGrv(grv, "Name", "giấy", true);
        Console.WriteLine("Found 'giấy' at row " + grv.FocusedRowHandle + ": " + grv.GetDataRow(grv.FocusedRowHandle)["Name"]);

        grv.SelectRow(3);
        Console.WriteLine("Selected IDs: " + string.Join(", ", ThuVienDevExpress.getID_SelectRow(grv, "ID").ToArray()));

        ThuVienDevExpress.DeleteRow_GRV(grv);
        for (int i = 0; i < grv.RowCount; i++)
            Console.WriteLine("Left: " + grv.GetDataRow(i)["ID"] + " " + grv.GetDataRow(i)["Name"]);
    }
}
