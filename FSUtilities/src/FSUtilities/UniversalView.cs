/*
 * Wraps two ObjectListView-based virtual lists, a flat list and a tree, in one user control and
 * shows only the one picked by SetupView. The DataView property routes every later call to that
 * picked view, so SetupView has to run before DataSource is assigned or any filter, sort or expand
 * method is used. Selection changes fill shared selection state and the property grid, and a
 * status line shows selected, listed and in-memory counts. A one-second timer turns quick-search
 * typing into a text filter with highlighting, and the export button writes the selected rows, or
 * all rows if none are selected, to a temporary CSV file and opens it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using BrightIdeasSoftware;
using FSUtilities.Objects;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using veldeVo;
using System.Reflection;

namespace FSUtilities.Components
{
    public partial class UniversalView : UserControl
    {
        /// <summary>
        /// Chooses which of the two embedded list controls SetupView shows and DataView returns.
        /// </summary>
        public enum Behaviour
        {
            ListView = 0,
            TreeView
        }
        /// <summary>
        /// Property handles cached by SetupView for the handled type; GetProperty returns null when
        /// the type has no such public property, and a null handle makes the selection summary skip
        /// that statistic.
        /// </summary>
        private PropertyInfo piSizeBytes = null;
        private PropertyInfo piFilesQTY = null;
        private PropertyInfo piFoldersQTY = null;
        private PropertyInfo piOverallFilesQTY = null;
        private PropertyInfo piOverallFoldersQTY = null;
        private PropertyInfo piCreationTime = null;
        private PropertyInfo piLastWriteTime = null;
        private PropertyInfo piRealLastWriteTime = null;
        private PropertyInfo piLevel = null;
        private PropertyInfo piTotalLength = null;
        /// <summary>
        /// Stays ListView until SetupView runs, so DataView returns the flat list until then.
        /// </summary>
        private Behaviour ChoosedBehaviour = Behaviour.ListView;
        /// <summary>
        /// Read by the selection and counter code to test for FSBaseEntry subclasses, so it must be
        /// set through SetupView before any selection or invalidation event arrives.
        /// </summary>
        private Type HandledType = null;
        public VirtualObjectListView DataView
        {
            get
            {
                // Both controls are VirtualObjectListView subclasses, which lets every caller work
                // on whichever one is visible.
                if (this.ChoosedBehaviour == Behaviour.TreeView) return dtlvData;
                else return fdlvData;
            }
        }
        public dynamic DataSource
        {
            get
            {
                return ((dynamic)this.DataView).DataSource;
            }
            set
            {
                try
                {
                    // Copies the incoming sequence into a new List<Object>, so the view keeps its
                    // own list; null clears the view instead.
                    if (value != null)
                    {
                        ((dynamic)this.DataView).DataSource = new List<Object>(value);
                    }
                    else ((dynamic)this.DataView).DataSource = null;
                    // Sorting asks for a column whose AspectName is FullPath; if the handled type
                    // has none, SortOnColumn finds no match and leaves the order unchanged.
                    this.SortOnColumn("FullPath", SortOrder.Ascending);
                    // Column filters from earlier data are cleared so the new rows start
                    // unfiltered; the quick-search AdditionalFilter is not touched here.
                    DataView.ResetColumnFiltering();
                }
                catch (Exception err)
                {
                    // Any failure in the copy, sort or reset is reported in a message box and not
                    // rethrown.
                    MessageBox.Show("DEBUG notice for UniversalView::DataSource\n" + err.Message);
                }
            }
        }
        /// <summary>
        /// Only one of the two lists is visible and docked to fill the panel at a time; the other
        /// is hidden and undocked so it takes no space.
        /// </summary>
        public void SetupView(Behaviour treeOrList, Type objectType)
        {
            this.HandledType = objectType;
            this.ChoosedBehaviour = treeOrList;
            if (treeOrList == Behaviour.ListView)
            {
                fdlvData.Visible = true;
                fdlvData.Dock = DockStyle.Fill;
                dtlvData.Visible = false;
                dtlvData.Dock = DockStyle.None;
            }
            if (treeOrList == Behaviour.TreeView)
            {
                fdlvData.Visible = false;
                fdlvData.Dock = DockStyle.None;
                dtlvData.Visible = true;
                dtlvData.Dock = DockStyle.Fill;
            }
            if (objectType != null)
            {
                // Columns are built from the object type with ObjectListView's Generator, so a
                // column's AspectName matches a property name, which the filter and sort methods
                // below rely on.
                BrightIdeasSoftware.Generator.GenerateColumns(this.DataView, objectType, false);
                try { this.piSizeBytes = objectType.GetProperty("SizeBytes"); }
                catch { }
                try { this.piFilesQTY = objectType.GetProperty("FilesQTY"); }
                catch { }
                try { this.piFoldersQTY = objectType.GetProperty("FoldersQTY"); }
                catch { }
                try { this.piOverallFilesQTY = objectType.GetProperty("OverallFilesQTY"); }
                catch { }
                try { this.piOverallFoldersQTY = objectType.GetProperty("OverallFoldersQTY"); }
                catch { }
                try { this.piCreationTime = objectType.GetProperty("CreationTime"); }
                catch { }
                try { this.piLastWriteTime = objectType.GetProperty("LastWriteTime"); }
                catch { }
                try { this.piRealLastWriteTime = objectType.GetProperty("RealLastWriteTime"); }
                catch { }
                try { this.piLevel = objectType.GetProperty("Level"); }
                catch { }
                try { this.piTotalLength = objectType.GetProperty("TotalLength"); }
                catch { }
            }
            // Removing before adding keeps one handler per event when SetupView is called more
            // than once; removal works with a new delegate because delegates compare by target and
            // method.
            this.DataView.SelectionChanged -= new EventHandler(DataView_SelectionChanged);
            this.DataView.SelectionChanged += new EventHandler(DataView_SelectionChanged);
            this.DataView.Invalidated -= new InvalidateEventHandler(DataView_Invalidated);
            this.DataView.Invalidated += new InvalidateEventHandler(DataView_Invalidated);
        }
        internal void SetupView(Type type)
        {
            this.SetupView(Behaviour.ListView, type);
        }
        /// <summary>
        /// Tree setup: the key, parent-key and root-key values are applied after the general setup
        /// has generated the columns.
        /// </summary>
        internal void SetupView(Type type, string KeyAspectName, string ParentKeyAspectName, string RootKeyValue)
        {
            this.SetupView(Behaviour.TreeView, type);
            this.dtlvData.KeyAspectName = KeyAspectName;
            this.dtlvData.ParentKeyAspectName = ParentKeyAspectName;
            this.dtlvData.RootKeyValue = RootKeyValue;
        }
        /// <summary>
        /// Runs on every repaint request, so the counters follow filtering and data changes; null
        /// is passed for the summary, so the total-size suffix is dropped until the next selection
        /// change.
        /// </summary>
        private void DataView_Invalidated(object sender, InvalidateEventArgs e)
        {
            int tot = 0;
            if (DataSource != null) tot = DataSource.Count;
            UpdateCounters(tot, null);
        }
        private void DataView_SelectionChanged(Object sender, EventArgs e)
        {
            // The sender's grandparent is the UniversalView holding it, since each list sits
            // inside pnlMainContainer; the log line flags a mismatch with this control's name.
            string source = (sender as VirtualObjectListView).Parent.Parent.Name;
            Console.WriteLine("DataView_SelectionChanged on {0} from {1}{2}", this.Name, source,
                this.Name == source ? "" : "  ---> STRANGE!");
            Selection.Objects = DataView.SelectedObjects;
            Selection.Type = HandledType;
            Selection.Source = this;
            int tot = 0;
            if (DataSource != null) tot = DataSource.Count;
            // The property grid first gets the single selected object; with more than one selected
            // it is replaced by the summary below.
            FSUtilities_ApplicationContext.Explorer.Properties.SelectedObject = DataView.SelectedObject;
            MultiSelectionWrapper msw = new MultiSelectionWrapper();
            // Aggregates only for FSBaseEntry subclasses; with nothing selected, an empty summary
            // goes to UpdateCounters.
            if (DataView.SelectedObjects.Count > 0 && HandledType.IsSubclassOf(typeof(FSUtilities.Objects.FSBaseEntry)))
            {
                msw.SelectionCount = DataView.SelectedObjects.Count;
                foreach (var o in DataView.SelectedObjects)
                {
                    if (piSizeBytes != null)
                    {
                        // Convert.ToInt64 turns a null value into 0, so an entry without a size
                        // adds nothing to the sum. Example: selected sizes 100 and 300 give
                        // SumSizeBytes 400, while the minimum and maximum fields keep the running
                        // extremes seen so far.
                        long l = Convert.ToInt64(piSizeBytes.GetValue(o, null));
                        msw.SumSizeBytes += l;
                        if (l < msw.SizeBytesMinimum) msw.SizeBytesMinimum = l;
                        if (l > msw.SizeBytesMaximum) msw.SizeBytesMaximum = l;
                    }
                    if (piLevel != null)
                    {
                        long l = Convert.ToInt64(piLevel.GetValue(o, null));
                        if (l < msw.LevelMinimum) msw.LevelMinimum = l;
                        if (l > msw.LevelMaximum) msw.LevelMaximum = l;
                    }
                    if (piTotalLength != null)
                    {
                        long l = Convert.ToInt64(piTotalLength.GetValue(o, null));
                        if (l < msw.TotalLengthMinimum) msw.TotalLengthMinimum = l;
                        if (l > msw.TotalLengthMaximum) msw.TotalLengthMaximum = l;
                    }
                    if (piFilesQTY != null)
                    {
                        msw.SumFilesQTY += Convert.ToInt64(piFilesQTY.GetValue(o, null));
                    }
                    if (piFoldersQTY != null)
                    {
                        msw.SumFoldersQTY += Convert.ToInt64(piFoldersQTY.GetValue(o, null));
                    }
                    if (piOverallFilesQTY != null)
                    {
                        msw.SumOverallFilesQTY += Convert.ToInt64(piOverallFilesQTY.GetValue(o, null));
                    }
                    if (piOverallFoldersQTY != null)
                    {
                        msw.SumOverallFoldersQTY += Convert.ToInt64(piOverallFoldersQTY.GetValue(o, null));
                    }
                    if (piCreationTime != null)
                    {
                        // Convert.ToDateTime turns a null value into DateTime.MinValue, which then
                        // takes part in the minimum comparison.
                        DateTime dt = Convert.ToDateTime(piCreationTime.GetValue(o, null));
                        if (dt < msw.CreationTimeMinimum) msw.CreationTimeMinimum = dt;
                        if (dt > msw.CreationTimeMaximum) msw.CreationTimeMaximum = dt;
                    }
                    if (piLastWriteTime != null)
                    {
                        DateTime dt = Convert.ToDateTime(piLastWriteTime.GetValue(o, null));
                        if (dt < msw.LastWriteTimeMinimum) msw.LastWriteTimeMinimum = dt;
                        if (dt > msw.LastWriteTimeMaximum) msw.LastWriteTimeMaximum = dt;
                    }
                    if (piRealLastWriteTime != null)
                    {
                        DateTime dt = Convert.ToDateTime(piRealLastWriteTime.GetValue(o, null));
                        if (dt < msw.RealLastWriteTimeMinimum) msw.RealLastWriteTimeMinimum = dt;
                        if (dt > msw.RealLastWriteTimeMaximum) msw.RealLastWriteTimeMaximum = dt;
                    }
                    else
                    {
                        msw.RealLastWriteTimeMinimum = msw.LastWriteTimeMinimum;
                        msw.RealLastWriteTimeMaximum = msw.LastWriteTimeMaximum;
                    }
                }
                // Sizes are turned into text through the "fs" format of FSBaseEntry's provider,
                // and that text is what the status line and property grid show.
                msw.SumSize = string.Format(FSBaseEntry.fsfpProvider, "{0:fs}", msw.SumSizeBytes);
                msw.SizeMinimum = string.Format(FSBaseEntry.fsfpProvider, "{0:fs}", msw.SizeBytesMinimum);
                msw.SizeMaximum = string.Format(FSBaseEntry.fsfpProvider, "{0:fs}", msw.SizeBytesMaximum);
                if (DataView.SelectedObjects.Count > 1)
                {
                    FSUtilities_ApplicationContext.Explorer.Properties.SelectedObject = msw;
                }
            }
            UpdateCounters(tot, msw);
        }
        /// <summary>
        /// Builds text such as "3/120 (on 500 in memory)": 3 selected, 120 rows in the view's item
        /// list, 500 objects in the data source.
        /// </summary>
        private void UpdateCounters(int TotInMemory, MultiSelectionWrapper msw)
        {
            lblSelectionCounter.Text = string.Format("{0}/{1} (on {2} in memory)",
                DataView.SelectedObjects.Count,
                DataView.Items.Count,
                TotInMemory);

            // The total-size suffix needs an FSBaseEntry type, a non-empty selection and a
            // summary, so it never appears after an invalidation-only update.
            if (HandledType.IsSubclassOf(typeof(FSUtilities.Objects.FSBaseEntry)) && DataView.SelectedObjects.Count > 0 && msw != null)
            {
                lblSelectionCounter.Text += string.Format(" - Total Size: {0}", msw.SumSize);
            }
            lblSelectionLABEL.Visible = true;
            // Red text signals active filtering, and the same colour goes to the header style so
            // both show the filtered state.
            lblSelectionCounter.ForeColor = DataView.IsFiltering ? Color.Red : Color.Black;
            if (DataView.HeaderFormatStyle != null) DataView.HeaderFormatStyle.SetForeColor(lblSelectionCounter.ForeColor);
        }
        public UniversalView()
        {
            InitializeComponent();
            // Label text and caption stay blank until the first counter update makes the caption
            // visible.
            lblSelectionCounter.Text = "";
            lblSelectionLABEL.Visible = false;
        }
        private void txtQuickSearch_TextChanged(object sender, EventArgs e)
        {
            // Restarting the timer on every keystroke delays filtering until one second (the
            // designer interval) after the last change.
            tDelayAfterType.Stop();
            tDelayAfterType.Start();
        }
        private void txtQuickSearchAnd_TextChanged(object sender, EventArgs e)
        {
            tDelayAfterType.Stop();
            tDelayAfterType.Start();
        }
        private void cmdClearQuickTextSearch_Click(object sender, EventArgs e)
        {
            txtQuickSearch.Clear();
        }
        private void tDelayAfterType_Tick(object sender, EventArgs e)
        {
            // The timer is stopped after one run, so each pause in typing filters only once.
            ApplyTextFilterOn(DataView);
            tDelayAfterType.Stop();
        }
        /// <summary>
        /// The parameter hides the DataView property, so filtering applies to whichever view the
        /// caller passes.
        /// </summary>
        private void ApplyTextFilterOn(VirtualObjectListView DataView)
        {
            string SearchText = txtQuickSearch.Text;

            cmdClearQuickTextSearch.Visible = (!String.IsNullOrEmpty(SearchText));
            if (String.IsNullOrEmpty(SearchText))
            {
                // Empty text removes the quick filter and resets the box colour; the clear button
                // is hidden in the same case.
                DataView.AdditionalFilter = null;
                txtQuickSearch.BackColor = Color.White;
            }
            else
            {
                DataView.AdditionalFilter = TextMatchFilter.Contains(DataView, SearchText);
                txtQuickSearch.BackColor = Color.LightYellow;
            }

            // The renderer is rebuilt every time; with no filter the cast gives null, so nothing
            // is highlighted.
            HighlightTextRenderer htr = new HighlightTextRenderer(DataView.AdditionalFilter as TextMatchFilter);
            htr.FillBrush = Brushes.DarkOrange;
            DataView.DefaultRenderer = htr;
        }
        /// <summary>
        /// Existing column filters are reset first, so only this one column filter is active
        /// afterwards; if no column has the given AspectName, filtering just stays reset.
        /// </summary>
        public void AddEqualFilterOnColumn(string ColumnAspectName, string Filter)
        {
            this.DataView.ResetColumnFiltering();
            foreach (OLVColumn oc in this.DataView.AllColumns)
            {
                if (oc.AspectName == ColumnAspectName)
                {
                    DynamicModelFilter dmf = new DynamicModelFilter("Equals", ColumnAspectName,
                        (ActualValue, FilteredValue, HighPrecisionRequested) =>
                    {
                        // HighPrecisionFlag is set false below, so the comparison uses upper-cased
                        // text and ignores case: "abc" matches "ABC".
                        return ((!HighPrecisionRequested) ? ActualValue.ToUpper() == FilteredValue.ToUpper() : ActualValue == FilteredValue);
                    });
                    dmf.PropertyFilteredValue = Filter;
                    dmf.HighPrecisionFlag = false;
                    List<IModelFilter> lmf = new List<IModelFilter>();
                    lmf.Add(dmf);
                    oc.ValueBasedFilter = new CompositeAllFilter(lmf);
                    oc.ValuesChosenForFiltering.Add("");
                    this.DataView.UpdateColumnFiltering();
                    return;
                }
            }
        }
        /// <summary>
        /// Same flow as the equals filter, but it keeps rows whose value starts with the given
        /// text, ignoring case; "Doc" matches "documents".
        /// </summary>
        public void AddBeginsWithFilterOnColumn(string ColumnAspectName, string Filter)
        {
            this.DataView.ResetColumnFiltering();
            foreach (OLVColumn oc in this.DataView.AllColumns)
            {
                if (oc.AspectName == ColumnAspectName)
                {
                    DynamicModelFilter dmf = new DynamicModelFilter("Begins With", ColumnAspectName,
                        (ActualValue, FilteredValue, HighPrecisionRequested) =>
                        {
                            return ((!HighPrecisionRequested) ? ActualValue.ToUpper().StartsWith(FilteredValue.ToUpper()) : ActualValue.StartsWith(FilteredValue));
                        });
                    dmf.PropertyFilteredValue = Filter;
                    dmf.HighPrecisionFlag = false;
                    List<IModelFilter> lmf = new List<IModelFilter>();
                    lmf.Add(dmf);
                    oc.ValueBasedFilter = new CompositeAllFilter(lmf);
                    oc.ValuesChosenForFiltering.Add("");
                    this.DataView.UpdateColumnFiltering();
                    return;
                }
            }
        }
        /// <summary>
        /// Sorts on the first column whose AspectName matches and does nothing when none matches.
        /// </summary>
        public void SortOnColumn(string ColumnAspectName, SortOrder Order)
        {
            foreach (OLVColumn oc in this.DataView.AllColumns)
            {
                if (oc.AspectName == ColumnAspectName)
                {
                    this.DataView.Sort(oc, Order);
                    return;
                }
            }
        }
        /// <summary>
        /// Compares the column value and the integer threshold as dynamic values at run time, so
        /// the column's values must support &gt; against an int; threshold 10 keeps 11 and drops
        /// 10.
        /// </summary>
        public void AddGreaterThanFilterOnColumn(string ColumnAspectName, int Filter)
        {
            this.DataView.ResetColumnFiltering();
            foreach (OLVColumn oc in this.DataView.AllColumns)
            {
                if (oc.AspectName == ColumnAspectName)
                {
                    DynamicModelFilter dmf = new DynamicModelFilter("Greater Than", ColumnAspectName,
                        (ActualValue, FilteredValue, HighPrecisionRequested) =>
                        {
                            return (ActualValue > FilteredValue);
                        });
                    dmf.PropertyFilteredValue = Filter;
                    dmf.HighPrecisionFlag = false;
                    List<IModelFilter> lmf = new List<IModelFilter>();
                    lmf.Add(dmf);
                    oc.ValueBasedFilter = new CompositeAllFilter(lmf);
                    oc.ValuesChosenForFiltering.Add("");
                    this.DataView.UpdateColumnFiltering();
                    return;
                }
            }
        }
        /// <summary>
        /// Only sets a flag; ExpandAllFromSelection sees it at its next check, which the DoEvents
        /// calls there let happen mid-run.
        /// </summary>
        public void AbortExpansion()
        {
            AbortExp = true;
        }
        private bool AbortExp = false;
        /// <summary>
        /// Every selected tree object is cast to FSFolderEntry, so the selection must hold only
        /// folders; subfolders with FoldersQTY 0 are skipped because they have nothing to expand.
        /// </summary>
        public void ExpandAllFromSelection()
        {
            AbortExp = false;
            dtlvData.UseWaitCursorWhenExpanding = false;
            foreach (var x in dtlvData.SelectedObjects)
            {
                if (AbortExp) return;
                dtlvData.Expand(x);
                // Lets the UI repaint and handle input between expansions, which is how an
                // AbortExpansion call can arrive during the loop.
                Application.DoEvents();
                foreach (FSFolderEntry y in ((FSFolderEntry)x).AllMySubFolders)
                {
                    if (y.FoldersQTY != 0)
                    {
                        if (AbortExp) return;
                        dtlvData.Expand(y);
                        Application.DoEvents();
                    }
                }
                // Scrolls back to the selected folder after its subtree is expanded.
                dtlvData.EnsureModelVisible(x);
            }
        }
        public void CollapseAll()
        {
            dtlvData.CollapseAll();
        }
        public void ExpandAll()
        {
            dtlvData.ExpandAll();
        }
        private void cmdExportCSV_Click(object sender, EventArgs e)
        {
            if (DataView.GetItemCount() == 0)
            {
                MessageBox.Show("Nothing to export here!\nPlease do this command when the list is not empty...",
                    "Warning...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            WaitView.Start(this, "Exporting CSV...", "");
            // GetTempFileName creates a .tmp file; the changed-extension path is a different name,
            // and the first AppendAllText call creates that .csv file.
            string CSVExportFile = System.IO.Path.ChangeExtension(System.IO.Path.GetTempFileName(), ".csv");
            // Separator comes from the current culture, for example "," for en-US or ";" in many
            // European cultures, so the spreadsheet opening the file splits columns as expected.
            string listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            string line = string.Empty;
            foreach (OLVColumn ch in DataView.Columns)
            {
                if (ch.IsVisible)
                {
                    // Header cells hold quoted column control names, one per visible column, in
                    // DataView.Columns order.
                    line += "\"" + ch.Name + "\"" + listSeparator;
                }
            }
            // Drops the final character after the last cell: "\"Name\";\"Size\";" becomes
            // "\"Name\";\"Size\"".
            if (line.EndsWith(listSeparator)) line = line.Remove(line.Length - 1, 1);
            System.IO.File.AppendAllText(CSVExportFile, line + Environment.NewLine, Encoding.UTF8);
            // With no selection, everything is selected first so the export covers all listed
            // rows; otherwise only the selected rows are written.
            if (DataView.SelectedIndices.Count == 0) { DataView.SelectAll(); Application.DoEvents(); }
            for (int i = 0; i < DataView.Items.Count; i++)
            {
                OLVListItem olvi;
                if ((olvi = DataView.Items[i] as OLVListItem).Selected)
                {
                    line = string.Empty;
                    foreach (OLVColumn ch in DataView.Columns)
                    {
                        if (ch.IsVisible)
                        {
                            // Each cell value is wrapped in quotes as returned by the column's
                            // GetValue for the row object.
                            line += "\"" + ch.GetValue(olvi.RowObject) + "\"" + listSeparator;
                        }
                    }
                    if (line.EndsWith(listSeparator)) line = line.Remove(line.Length - 1, 1);
                    System.IO.File.AppendAllText(CSVExportFile, line + Environment.NewLine, Encoding.UTF8);
                    Application.DoEvents();
                }
            }
            WaitView.Stop();
            // Opens the file with its associated application; Process.Start may return null, which
            // skips the formatting offer.
            Process p = Process.Start(CSVExportFile);
            if (p != null && p.ProcessName.ToUpper() == "EXCEL")
            {
                if (MessageBox.Show("Apply default Excel formatting?",
                    "Excel detected on CSV opening...", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
                {
                    dynamic excel = null;
                    try
                    {
                        // Attaches to the running application through COM, turns the block from A1
                        // to the last used row and column into a named table and autofits columns;
                        // any COM failure is ignored, and the COM object is released afterwards.
                        excel = System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
                        excel.ActiveSheet.Range("A1").Select();
                        int lastRow = Convert.ToInt32(excel.Selection.End(-4121).Row);
                        int lastColumn = Convert.ToInt32(excel.Selection.End(-4161).Column);
                        excel.ActiveSheet.ListObjects.Add(1, excel.ActiveSheet.Range("$A$1:" + excel.ActiveSheet.Cells(lastRow, lastColumn).Address), System.Type.Missing, 1).Name = "EyeSourceTable";
                        excel.ActiveSheet.Cells.EntireColumn.AutoFit();
                        excel.ActiveSheet.Range("A2").Select();
                    }
                    catch (System.Exception) { }
                    if (excel != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                    }
                }
            }
        }
        /// <summary>
        /// Resets column filters on both lists, then clears the quick search through the clear
        /// button, whose text change restarts the delayed filter update.
        /// </summary>
        private void cmdClearAllFilters_Click(object sender, EventArgs e)
        {
            fdlvData.ResetColumnFiltering();
            dtlvData.ResetColumnFiltering();
            cmdClearQuickTextSearch.PerformClick();
        }
    }
}
