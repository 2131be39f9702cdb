// Stand-in for ObjectListView (BrightIdeasSoftware): a ListView filled from model objects through its columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public Func<object, object> AspectGetter { get; set; }
        public bool FillsFreeSpace { get; set; }
        public bool Groupable { get; set; }
        public bool Hideable { get; set; }
        public bool IsHeaderVertical { get; set; }

        /// <summary>
        /// The cell text of a model: the AspectGetter wins over the property named by AspectName.
        /// </summary>
        public string GetText(object model)
        {
            object value = null;
            if (AspectGetter != null)
                value = AspectGetter(model);
            else if (!string.IsNullOrEmpty(AspectName))
                value = model.GetType().GetProperty(AspectName)?.GetValue(model);
            return value?.ToString() ?? string.Empty;
        }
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

    /// <summary>
    /// One row per model (kept in the item's Tag), one cell per column from the column's aspect.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool UseCellFormatEvents { get; set; }
        public ToolTip CellToolTip { get; } = new ToolTip();
        public bool CellEditUseWholeCell { get; set; }
        public bool HasCollapsibleGroups { get; set; }
        public bool SelectAllOnControlA { get; set; } = true;

        public event EventHandler<FormatCellEventArgs> FormatCell;

        public void BeginInit() { }
        public void EndInit() { }

        #region Objekte

        public void SetObjects(IEnumerable objects)
        {
            BeginUpdate();
            Items.Clear();
            if (objects != null)
            {
                foreach (object model in objects)
                {
                    var subItems = Columns.Cast<ColumnHeader>().Select(c => (ListViewItem.ListViewSubItem)new OLVListSubItem()).ToArray();
                    var item = new ListViewItem(subItems, -1) { Tag = model, UseItemStyleForSubItems = false };
                    FillItem(item);
                    Items.Add(item);
                }
            }
            EndUpdate();
            FillFreeSpace();
        }

        public void RefreshObject(object model)
        {
            ListViewItem item = FindItem(model);
            if (item != null)
                FillItem(item);
        }

        private void FillItem(ListViewItem item)
        {
            foreach (OLVColumn column in Columns.OfType<OLVColumn>())
            {
                var subItem = (OLVListSubItem)item.SubItems[column.Index];
                subItem.Text = column.GetText(item.Tag);
                subItem.BackColor = BackColor;
                subItem.ForeColor = ForeColor;
                if (UseCellFormatEvents)
                    FormatCell?.Invoke(this, new FormatCellEventArgs { Model = item.Tag, ColumnIndex = column.Index, SubItem = subItem });
            }
        }

        private ListViewItem FindItem(object model) => Items.Cast<ListViewItem>().FirstOrDefault(i => ReferenceEquals(i.Tag, model));

        #endregion

        #region Auswahl

        /// <summary>
        /// The model of the only selected row, else null. Setting it selects that row alone, which
        /// raises the selection change.
        /// </summary>
        public object SelectedObject
        {
            get => SelectedItems.Count == 1 ? SelectedItems[0].Tag : null;
            set
            {
                ListViewItem item = FindItem(value);
                if (item != null && item.Selected && SelectedItems.Count == 1)
                    return;
                SelectedItems.Clear();
                if (item != null)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
        }

        public IList SelectedObjects => SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).ToList();

        public void EnsureModelVisible(object model)
        {
            FindItem(model)?.EnsureVisible();
        }

        #endregion

        #region Spaltenbreite

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FillFreeSpace();
        }

        /// <summary>
        /// Columns marked FillsFreeSpace share the width the other columns leave.
        /// </summary>
        private void FillFreeSpace()
        {
            var fill = Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
            if (fill.Count == 0)
                return;
            int rest = ClientSize.Width - Columns.Cast<ColumnHeader>().Except(fill).Sum(c => c.Width) - 4;
            foreach (OLVColumn column in fill)
                column.Width = Math.Max(30, rest / fill.Count);
        }

        #endregion
    }
}
