// Stand-in for ObjectListView (BrightIdeasSoftware), which no registry here serves.
// Written from FSUtilities' own callers: only the members they use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// A virtual list that shows its DataSource as a tree: the roots are the models whose parent key
    /// is RootKeyValue, the children of a model are those whose parent key is its key.
    /// A double-click on a row expands or collapses it.
    /// </summary>
    public class DataTreeListView : VirtualObjectListView
    {
        private readonly HashSet<object> expanded = new HashSet<object>();
        private Dictionary<object, int> levels = new Dictionary<object, int>();
        private ILookup<string, object> children;

        public string KeyAspectName { get; set; }
        public string ParentKeyAspectName { get; set; }
        public object RootKeyValue { get; set; }
        public bool UseWaitCursorWhenExpanding { get; set; } = true;

        public string RootKeyValueString
        {
            get { return Convert.ToString(RootKeyValue); }
            set { RootKeyValue = value; }
        }

        public void Expand(object model)
        {
            if (UseWaitCursorWhenExpanding)
                Cursor.Current = Cursors.WaitCursor;
            expanded.Add(model);
            BuildList();
        }

        public void ExpandAll()
        {
            expanded.UnionWith(Objects.Cast<object>());
            BuildList();
        }

        public void CollapseAll()
        {
            expanded.Clear();
            BuildList();
        }

        public void EnsureModelVisible(object model)
        {
            int index = Rows.IndexOf(model);
            if (index >= 0)
                EnsureVisible(index);
        }

        private static string Key(object model, string aspectName)
        {
            return Convert.ToString(model.GetType().GetProperty(aspectName).GetValue(model, null));
        }

        // a model is shown when it, or a model below it, passes the filters
        private bool Shown(object model)
        {
            return PassesFilters(model) || children[Key(model, KeyAspectName)].Any(Shown);
        }

        protected override List<object> MakeRows()
        {
            List<object> rows = new List<object>();
            children = Objects.Cast<object>().ToLookup(m => Key(m, ParentKeyAspectName));
            levels = new Dictionary<object, int>();
            AddChildren(rows, Convert.ToString(RootKeyValue), 0);
            return rows;
        }

        private void AddChildren(List<object> rows, string parentKey, int level)
        {
            foreach (object model in Sorted(children[parentKey].Where(Shown)))
            {
                rows.Add(model);
                levels[model] = level;
                if (expanded.Contains(model))
                    AddChildren(rows, Key(model, KeyAspectName), level + 1);
            }
        }

        protected override string GetCellText(int row, int column)
        {
            object model = Rows[row];
            if (column > 0)
                return base.GetCellText(row, column);
            string expander = !children[Key(model, KeyAspectName)].Any() ? "     " : expanded.Contains(model) ? "[-] " : "[+] ";
            return new string(' ', 4 * levels[model]) + expander + base.GetCellText(row, column);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            object model = SelectedObject;
            if (model == null)
                return;
            if (!expanded.Remove(model))
                expanded.Add(model);
            BuildList();
        }
    }
}
