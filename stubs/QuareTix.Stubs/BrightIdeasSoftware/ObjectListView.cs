// Stand-in for ObjectListView (BrightIdeasSoftware): a ListView filled from model objects through its columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public bool FillsFreeSpace { get; set; }
        public bool Groupable { get; set; }
        public bool Hideable { get; set; }
        public bool IsHeaderVertical { get; set; }
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
    }

    public class FormatRowEventArgs : EventArgs
    {
        public object Model { get; set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public int ColumnIndex { get; set; }
        public OLVListSubItem SubItem { get; set; }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool UseCellFormatEvents { get; set; }
        public ToolTip CellToolTip { get; } = new ToolTip();
        public bool CellEditUseWholeCell { get; set; }
        public bool HasCollapsibleGroups { get; set; }
        public bool SelectAllOnControlA { get; set; }

        public event EventHandler<FormatCellEventArgs> FormatCell;

        public void BeginInit() { }
        public void EndInit() { }

        public void SetObjects(IEnumerable objects) => throw new NotImplementedException();
        public void RefreshObject(object model) => throw new NotImplementedException();
        public object SelectedObject { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IList SelectedObjects => throw new NotImplementedException();
        public void EnsureModelVisible(object model) => throw new NotImplementedException();
    }
}
