// Stand-in for DevExpress WinForms (not the real controls: no painting), written from the calls of
// src/ThuVienDevExpress.cs: a tree of nodes, each holding one value a column.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public TreeListColumn(int absoluteIndex)
        {
            AbsoluteIndex = absoluteIndex;
        }

        public int AbsoluteIndex { get; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn(Count);
            Add(column);
            return column;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly object[] values;

        public TreeListNode(object[] values)
        {
            this.values = values;
        }

        public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
        public bool Selected { get; set; }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        public string GetDisplayText(TreeListColumn column)
        {
            // This gives the raw value through Convert.ToString with no column formatting, unlike
            // the library, whose display text follows the column's format; an index past the
            // node's values throws here.
            return Convert.ToString(values[column.AbsoluteIndex]);
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control
    {
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
        public TreeListNode FocusedNode { get; private set; }

        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(nodeData);
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            return node;
        }

        public void SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
        }
    }
}
