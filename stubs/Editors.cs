// Stand-in for DevExpress WinForms (not the real controls: no painting), written from the calls of
// src/ThuVienDevExpress.cs: editors are plain WinForms controls whose Properties hold the settings.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum SearchMode
    {
        AutoComplete,
        AutoFilter
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// The library's MaskType has more members, DateTime and RegEx among them; this stub has only
    /// None and Numeric.
    /// </summary>
    public enum MaskType
    {
        None,
        Numeric
    }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();

        // The same value as Mask.EditMask.
        public string EditMask
        {
            get { return Mask.EditMask; }
            set { Mask.EditMask = value; }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        public SearchMode SearchMode { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public class DateEdit : Control
    {
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
    }

    public class SpinEdit : Control
    {
        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
    }

    public class LookUpEdit : Control
    {
        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
    }
}
