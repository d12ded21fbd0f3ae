// Stand-in for ObjectListView (BrightIdeasSoftware), which no registry here serves.
// Written from FSUtilities' own callers: only the members they use, on System.Windows.Forms.ListView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A list whose rows are model objects and whose columns read their properties
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        protected IList Objects = new object[0];
        protected List<object> Rows = new List<object>();
        private OLVColumn sortColumn;
        private SortOrder sortOrder;
        private IModelFilter additionalFilter;
        private HighlightTextRenderer defaultRenderer;
        private bool quiet;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
        }

        public event EventHandler SelectionChanged;
        public event EventHandler<FilterEventArgs> Filter;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public HeaderFormatStyle HeaderFormatStyle { get; set; }

        public HighlightTextRenderer DefaultRenderer
        {
            get { return defaultRenderer; }
            set { defaultRenderer = value; OwnerDraw = true; Invalidate(); }
        }

        public IModelFilter AdditionalFilter
        {
            get { return additionalFilter; }
            set { additionalFilter = value; UpdateColumnFiltering(); }
        }

        public bool IsFiltering
        {
            get { return AdditionalFilter != null || AllColumns.Any(IsColumnFiltered); }
        }

        public IEnumerable FilteredObjects
        {
            get { return Objects.Cast<object>().Where(PassesFilters).ToList(); }
        }

        public IList SelectedObjects
        {
            get { return SelectedIndices.Cast<int>().Select(i => Rows[i]).ToList(); }
        }

        public object SelectedObject
        {
            get { return SelectedIndices.Count == 1 ? SelectedObjects[0] : null; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public int GetItemCount()
        {
            return Rows.Count;
        }

        public void SelectAll()
        {
            quiet = true;
            for (int i = 0; i < Rows.Count; i++)
                SelectedIndices.Add(i);
            quiet = false;
            OnSelectionChanged(EventArgs.Empty);
        }

        public void RefreshObject(object model)
        {
            // This stub only repaints the list and keeps the rows it already has, so a changed
            // model is neither re-filtered nor re-sorted here; the real ObjectListView re-reads
            // that model's row.
            Invalidate();
        }

        public void Sort(OLVColumn column, SortOrder order)
        {
            sortColumn = column;
            sortOrder = order;
            BuildList();
        }

        public void UpdateColumnFiltering()
        {
            BuildList();
        }

        public virtual void ResetColumnFiltering()
        {
            foreach (OLVColumn col in AllColumns)
                col.ValuesChosenForFiltering.Clear();
            UpdateColumnFiltering();
        }

        public virtual void RebuildColumns()
        {
            Columns.Clear();
            Columns.AddRange(AllColumns.Where(c => c.IsVisible).ToArray());
            BuildList();
        }

        public virtual ToolStripDropDown MakeFilteringMenu(ToolStripDropDown strip, int columnIndex)
        {
            // This stub hands back the strip unchanged, so the column-click menu opens empty; the
            // real ObjectListView fills it with the column's filtering choices.
            return strip;
        }

        protected virtual void OnControlCreated() { }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        protected virtual void OnFilter(FilterEventArgs e)
        {
            Filter?.Invoke(this, e);
        }

        protected bool PassesFilters(object model)
        {
            return (AdditionalFilter == null || AdditionalFilter.Filter(model))
                && AllColumns.Where(IsColumnFiltered).All(c => c.ValueBasedFilter.Filter(model));
        }

        private static bool IsColumnFiltered(OLVColumn c)
        {
            return c.ValueBasedFilter != null && c.ValuesChosenForFiltering.Count > 0;
        }

        protected IEnumerable<object> Sorted(IEnumerable<object> models)
        {
            if (sortColumn == null || sortOrder == SortOrder.None)
                return models;
            return sortOrder == SortOrder.Ascending
                ? models.OrderBy(sortColumn.GetValue, Comparer<object>.Default)
                : models.OrderByDescending(sortColumn.GetValue, Comparer<object>.Default);
        }

        /// <summary>
        /// The rows to show, in their order
        /// </summary>
        protected virtual List<object> MakeRows()
        {
            return Sorted(Objects.Cast<object>().Where(PassesFilters)).ToList();
        }

        /// <summary>
        /// Rebuilds the rows from the models, the filters and the sort, keeping the selected models selected
        /// </summary>
        protected void BuildList()
        {
            HashSet<object> selected = new HashSet<object>(SelectedObjects.Cast<object>());
            quiet = true;
            SelectedIndices.Clear();
            Rows = MakeRows();
            VirtualListSize = Rows.Count;
            for (int i = 0; i < Rows.Count; i++)
                if (selected.Contains(Rows[i]))
                    SelectedIndices.Add(i);
            quiet = false;
            Invalidate();
            OnSelectionChanged(EventArgs.Empty);
        }

        protected virtual string GetCellText(int row, int column)
        {
            return ((OLVColumn)Columns[column]).GetText(Rows[row]);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnControlCreated();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Mono's virtual ListView loses its header when VirtualListSize changes while the list is hidden,
            // and does not lay it out again on showing: have it do so
            if (Visible)
            {
                ColumnHeaderStyle style = HeaderStyle;
                HeaderStyle = ColumnHeaderStyle.None;
                HeaderStyle = style;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // SelectAll and BuildList tell their many changes as one
            if (!quiet)
                OnSelectionChanged(EventArgs.Empty);
        }

        protected override void OnVirtualItemsSelectionRangeChanged(ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            base.OnVirtualItemsSelectionRangeChanged(e);
            OnSelectedIndexChanged(e);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            // A header click here only opens the filtering menu and never sorts, unlike the real
            // ObjectListView, which by default sorts on the clicked column.
            ContextMenuStrip menu = new ContextMenuStrip();
            MakeFilteringMenu(menu, e.Column);
            menu.Show(Cursor.Position);
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            base.OnColumnWidthChanging(e);
            OLVColumn col = (OLVColumn)Columns[e.ColumnIndex];
            if (e.NewWidth < col.MinimumWidth)
                e.NewWidth = col.MinimumWidth;
        }

        // Mono sizes the columns here without a ColumnWidthChanging: keep each to its MinimumWidth
        public new void AutoResizeColumns(ColumnHeaderAutoResizeStyle headerAutoResize)
        {
            base.AutoResizeColumns(headerAutoResize);
            foreach (OLVColumn col in Columns)
                col.Width = Math.Max(col.Width, col.MinimumWidth);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // Headers are always drawn in the system style here, so the stored HeaderFormatStyle
            // never reaches the screen; the real ObjectListView can draw them with it.
            e.DrawDefault = true;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = DefaultRenderer == null;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            if (DefaultRenderer == null)
                e.DrawDefault = true;
            else
                DefaultRenderer.Render(e, e.SubItem.Text, Font, SelectedIndices.Contains(e.ItemIndex));
        }
    }

    /// <summary>
    /// An ObjectListView whose rows are items made on demand (virtual mode)
    /// </summary>
    public class VirtualObjectListView : ObjectListView
    {
        private object dataSource;

        /// <summary>
        /// The list of models to show
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            // Only an IList gives rows here, so a DataTable or other IListSource leaves the list
            // empty; the real FastDataListView binds to such sources.
            set { dataSource = value; Objects = value as IList ?? new object[0]; BuildList(); }
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            OLVListItem item = new OLVListItem(Rows[e.ItemIndex]);
            item.Text = GetCellText(e.ItemIndex, 0);
            for (int c = 1; c < Columns.Count; c++)
                item.SubItems.Add(GetCellText(e.ItemIndex, c));
            e.Item = item;
        }
    }

    /// <summary>
    /// A virtual list whose models come from its DataSource
    /// </summary>
    public class FastDataListView : VirtualObjectListView
    {
    }

    public class OLVListItem : ListViewItem
    {
        public object RowObject { get; private set; }

        public OLVListItem(object model)
        {
            RowObject = model;
        }
    }

    public class HeaderFormatStyle
    {
        public Color ForeColor { get; private set; }

        public void SetForeColor(Color color)
        {
            ForeColor = color;
        }
    }
}
