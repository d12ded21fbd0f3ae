/*
 * Each test starts the program, mostly on the shared tree, and drives one job through menus,
 * buttons and dialogs. The expected values follow from that tree's sizes, counts and names, or
 * from values the test sets up first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using FSUtilities.Objects;
using veldeVo;
using Xunit;
using Xunit.Sdk;

namespace FSUtilities.Tests
{
    /// <summary>
    /// One test a job of shared/JOBS.md, through the program as it is started and used
    /// </summary>
    public class JobTests : ProgramTest
    {
        /// <summary>
        /// Fails unless exactly one row of type T matches.
        /// </summary>
        private static T Row<T>(Components.UniversalView view, Func<T, bool> which)
        {
            return Rows(view).Cast<T>().Single(which);
        }

        [Fact]
        public void Start_OpensExplorerWithStatusViewsAndColumns()
        {
            Start();
            Assert.Matches(@"^FSUtilities v\d+\.\d+ - veldeVo, \d{4} - \d+ processor\(s\) detected on board$",
                Find<StatusStrip>(Explorer, "ssStatusBar").Items[0].Text);
            Assert.Equal(new[] { "Files", "Folders" }, Find<TabControl>(Explorer, "tcViews").TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal("Name", Explorer.Files.DataView.Columns[0].Name);
            Assert.Contains(Explorer.Files.DataView.AllColumns, c => c.AspectName == "Signature" && c.Text == "Signature");
            Assert.Contains(Explorer.FoldersHierarchical.DataView.AllColumns, c => c.AspectName == "OverallFilesQTY");
        }

        [Fact]
        public void Scan_FillsViewsSortedAndAddsUpFolders()
        {
            // two.bin is given a write time a day ahead, so the root's real last write time must
            // come from it.
            DateTime newest = DateTime.Now.AddDays(1);
            File.SetLastWriteTime(P("a", "b", "two.bin"), newest);
            Start(Root);

            Assert.Equal(new[] { P("a", "b", "two.bin"), P("a", "one.txt"), P("d", "three.txt"), P("dup.txt") },
                Rows(Explorer.Files).Cast<FSFileEntry>().Select(f => f.FullPath));
            FSFolderEntry root = Row<FSFolderEntry>(Explorer.FoldersFlat, f => f.FullPath == Root);
            // 6 + 1536 + 6 + 6 = 1554 bytes below the root.
            Assert.Equal(6 + 1536 + 6 + 6, root.SizeBytes);
            // The root holds dup.txt directly and the folders a and d. Below it lie all 4 files
            // and the 4 folders a, b, c and d.
            Assert.Equal(new long[] { 1, 2, 4, 4 }, new[] { root.FilesQTY, root.FoldersQTY, root.OverallFilesQTY, root.OverallFoldersQTY });
            Assert.Equal(newest, root.RealLastWriteTime);
            Assert.Equal("two.bin", root.RealLastWriteTimeSource);
            // Root, a, b, c and d make 5 folders.
            Assert.Equal(5, Explorer.FoldersFlat.DataView.GetItemCount());
            Assert.StartsWith("Session 0001 - 4 files, 5 folders, 0 exceptions", Explorer.Log.Lines[0]);
            Assert.Equal("Folders", Find<TabControl>(Explorer, "tcViews").SelectedTab.Text);
            Assert.DoesNotContain("Exceptions", Find<TabControl>(Explorer, "tcViews").TabPages.Cast<TabPage>().Select(t => t.Text));

            // the worker that lists a folder is held up over 50 ms, as a slow folder does, while the others have nothing to do
            Directory.CreateDirectory(P("big"));
            // 2000 empty files are added in a new folder, so the scanned file count must reach 4 +
            // 2000 without losing the earlier 4.
            for (int i = 0; i < 2000; i++)
                File.WriteAllText(P("big", i + ".txt"), "");
            FSScanner scanner = FSUtilities_ApplicationContext.Scanner;
            scanner.StartScan(new[] { P("big") }, true);
            // Waits until the scan has added files beyond the first 4, so the lock below falls in
            // the middle of the scan.
            System.Threading.SpinWait.SpinUntil(() => scanner.Files.Count > 4);
            // The lock on Workers is held for 200 ms, so any scan code that locks the same object
            // waits that long. The scan must still end and log its line.
            lock (scanner.Workers)
                System.Threading.Thread.Sleep(200);
            WaitForLogLines(2);
            Assert.Equal(4 + 2000, scanner.Files.Count);
        }

        /// <summary>
        /// Whether the screen shows anything but the list's background where its column header stands
        /// </summary>
        private static bool HeaderShown(ListView list)
        {
            // A 100 by 18 pixel strip at the list's top-left corner is copied from the screen. Its
            // middle row is compared with the list's background colour, so the window must be
            // visible and uncovered.
            Rectangle header = list.RectangleToScreen(new Rectangle(0, 0, 100, 18));
            using (Bitmap screen = new Bitmap(header.Width, header.Height))
            {
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(header.Location, Point.Empty, header.Size);
                return Enumerable.Range(0, header.Width).Any(x => screen.GetPixel(x, header.Height / 2).ToArgb() != list.BackColor.ToArgb());
            }
        }

        [Fact]
        public void Scan_OfDroppedFolders_AppendsOnlyInAppendMode()
        {
            // The start on folder a loads only two.bin and one.txt.
            Start(P("a"));
            // the Files view is shown once, then hidden while the drop changes its rows
            Select(Explorer.Files);
            Select(Explorer.FoldersHierarchical);
            // The protected OnDragDrop is invoked through reflection with a file drop of one path,
            // as a dropped folder or file would deliver.
            Action<string> drop = path => typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Explorer.Files.DataView, new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

            Explorer.chkAppendMode.Checked = true;
            // In append mode, d adds three.txt to the two rows, and the new session counts 1 file
            // and 1 folder.
            drop(P("d"));
            WaitForLogLines(2);
            Assert.Equal(new[] { "two.bin", "one.txt", "three.txt" }, Names(Explorer.Files));
            Assert.StartsWith("Session 0002 - 1 files, 1 folders", Explorer.Log.Lines[1]);
            Select(Explorer.Files);
            Assert.True(HeaderShown(Explorer.Files.DataView), "the column header of the Files view is blank");

            Explorer.chkAppendMode.Checked = false;
            // Without append mode, the dropped file replaces every row and the Files tab is shown.
            drop(P("dup.txt"));
            WaitForLogLines(3);
            Assert.Equal(new[] { "dup.txt" }, Names(Explorer.Files));
            Assert.Equal("Files", Find<TabControl>(Explorer, "tcViews").SelectedTab.Text);
        }

        [Fact]
        public void Scan_ShowsErrorsInExceptionsTab()
        {
            Directory.CreateDirectory(P("e"));
            // a name that is not valid UTF-8 cannot be read back: the scan meets an error in folder e
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sh", "-c 'touch \"$0/bad$(printf \"\\377\")\"' " + P("e")) { UseShellExecute = false }).WaitForExit();
            Start(Root);

            Assert.Contains("Exceptions", Find<TabControl>(Explorer, "tcViews").TabPages.Cast<TabPage>().Select(t => t.Text));
            ExceptionWrapper error = Rows(Explorer.Exceptions).Cast<ExceptionWrapper>().Single();
            Assert.Equal(P("e"), error.FullPath);
            // The error is reported on folder e itself.
            Assert.Equal("FileNotFoundException", error.Name);
            Assert.Equal("0x80070002", error.HResultEx);

            Select(Explorer.Exceptions, "FileNotFoundException");
            // Mono here cannot hand a URL to the shell: the search gets as far as that
            Assert.Throws<Win32Exception>(() => Menu(Explorer.Exceptions, "Search HRESULT on the Internet..."));
        }

        [Fact]
        public void FolderTree_ExpandsAllBelowAndCollapses()
        {
            Start(Root);
            string root = Path.GetFileName(Root);
            Assert.Equal(new[] { root }, Names(Explorer.FoldersHierarchical));

            Select(Explorer.FoldersHierarchical, root);
            // The 4 in the item text is the number of folders below the root.
            Menu(Explorer.FoldersHierarchical, "Expand all the 4 folders below this");
            Assert.Equal(new[] { root, "a", "b", "c", "d" }, Names(Explorer.FoldersHierarchical));

            Menu(Explorer.FoldersHierarchical, "Collapse all");
            Assert.Equal(new[] { root }, Names(Explorer.FoldersHierarchical));
        }

        [Fact]
        public void Selection_ShowsRowOrSumsInPropertiesAndCounter()
        {
            Start(Root);
            Select(Explorer.Files, "one.txt");
            Assert.Equal("one.txt", ((FSFileEntry)Explorer.Properties.SelectedObject).Name);

            Select(Explorer.Files, "one.txt", "two.bin");
            MultiSelectionWrapper msw = (MultiSelectionWrapper)Explorer.Properties.SelectedObject;
            // one.txt and two.bin: 6 + 1536 = 1542 bytes, with 6 as the smallest and 1536 as the
            // largest.
            Assert.Equal(new long[] { 2, 1542, 6, 1536 }, new[] { msw.SelectionCount, msw.SumSizeBytes, msw.SizeBytesMinimum, msw.SizeBytesMaximum });
            // 2 selected of 4 shown. 1542 / 1024 is about 1.506, shown as 1.5 KB.
            Assert.Equal("2/4 (on 4 in memory) - Total Size: 1.5 KB", Explorer.Files.lblSelectionCounter.Text);
        }

        [Fact]
        public void QuickSearch_FiltersAndHighlightsUntilCleared()
        {
            Start(Root);
            Select(Explorer.Files);
            Explorer.Files.txtQuickSearch.Text = "TXT";
            // "TXT" matches the three .txt names regardless of case.
            WaitFor(() => Explorer.Files.DataView.GetItemCount() == 3);
            Assert.Equal(new[] { "one.txt", "three.txt", "dup.txt" }, Names(Explorer.Files));
            // The renderer's filter holds the search text, so matches are highlighted.
            Assert.Equal("TXT", Explorer.Files.DataView.DefaultRenderer.Filter.Text);
            // The counter turns red while the search hides rows and black again once it is
            // cleared.
            Assert.Equal(Color.Red, Explorer.Files.lblSelectionCounter.ForeColor);

            Explorer.Files.cmdClearQuickTextSearch.PerformClick();
            WaitFor(() => Explorer.Files.DataView.GetItemCount() == 4);
            Assert.Equal(Color.Black, Explorer.Files.lblSelectionCounter.ForeColor);
        }

        [Fact]
        public void ResetFilters_ClearsColumnFiltersAndSearch()
        {
            Start(Root);
            Select(Explorer.FoldersFlat, "a");
            // The folder filter and the quick search are both active before the clear button is
            // clicked.
            Menu(Explorer.FoldersFlat, "Filter all the 1 files in this folder");
            Explorer.Files.txtQuickSearch.Text = "one";
            // The search has taken effect once AdditionalFilter is set.
            WaitFor(() => Explorer.Files.DataView.AdditionalFilter != null);

            Click(Explorer.Files, "cmdClearAllFilters");
            WaitFor(() => Explorer.Files.DataView.GetItemCount() == 4);
            Assert.False(Explorer.Files.DataView.IsFiltering);
            Assert.Equal("", Explorer.Files.txtQuickSearch.Text);
        }

        [Fact]
        public void CsvExport_WritesVisibleColumnsOfSelectedRowsOrAll()
        {
            Start(Root);
            Func<string[]> export = () =>
            {
                // Any .csv in the temp folder written from a second before is taken as this
                // export, and the newest is read.
                DateTime before = DateTime.Now.AddSeconds(-1);
                // then the file goes to the shell, which Mono here cannot do
                try { Click(Explorer.Files, "cmdExportCSV"); } catch (Win32Exception) { }
                return File.ReadAllLines(new DirectoryInfo(Path.GetTempPath()).GetFiles("*.csv")
                    .Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last().FullName);
            };
            string sep = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            Select(Explorer.Files, "two.bin");
            string[] lines = export();
            // The header quotes each column name and separates them with the culture's list
            // separator.
            Assert.StartsWith("\"Name\"" + sep + "\"Extension\"" + sep + "\"NameLength\"", lines[0]);
            Assert.Equal(Explorer.Files.DataView.Columns.Count, lines[0].Split(new[] { sep }, StringSplitOptions.None).Length);
            // One selected row gives a header and one line. two.bin gives the extension ".BIN" and
            // a name length of 7.
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("\"two.bin\"" + sep + "\".BIN\"" + sep + "\"7\"", lines[1]);

            Explorer.Files.DataView.SelectedIndices.Clear();
            // With nothing selected, all 4 rows are exported under the header: 5 lines.
            Assert.Equal(5, export().Length);

            Explorer.Files.txtQuickSearch.Text = "nothing like this";
            WaitFor(() => Explorer.Files.DataView.GetItemCount() == 0);
            string message = null;
            // With no rows shown, a message box replaces the export.
            OnDialogs(Press("OK", m => message = m));
            Click(Explorer.Files, "cmdExportCSV");
            Assert.StartsWith("Nothing to export here!", message);
        }

        [Fact]
        public void Signatures_GroupFilesAndOfferDuplicatesFilter()
        {
            Start(Root);
            Select(Explorer.Files, "one.txt", "two.bin", "three.txt", "dup.txt");
            // The signature calculation asks twice, and both questions are answered Yes.
            OnDialogs(Press("Yes"), Press("Yes"));
            Menu(Explorer.Files, "Signature calculation", "CRC+Size");
            WaitFor(() => Find<TabControl>(Explorer, "tcViews").SelectedTab.Text == "Signatures summary");

            Assert.Equal("363a3020" + "6", Row<FSFileEntry>(Explorer.Files, f => f.Name == "one.txt").Signature);
            FSSignatureEntry duplicates = Rows(Explorer.Signatures).Cast<FSSignatureEntry>().Single();
            // The three 6-byte files of identical content share one signature: 3 files, 3 × 6 = 18
            // bytes.
            Assert.Equal(new long[] { 3, 18 }, new[] { duplicates.Quantity, duplicates.SizeBytes });
            Assert.Contains("is probably a duplicate", duplicates.Message);
            // Every column of the summary is at least as wide as its MinimumWidth.
            Assert.All(Explorer.Signatures.DataView.Columns.Cast<OLVColumn>(), c => Assert.InRange(c.Width, c.MinimumWidth, int.MaxValue));

            Select(Explorer.Files, "one.txt", "two.bin", "three.txt", "dup.txt");
            Menu(Explorer.Files, "Signature calculation", "Extension");
            WaitFor(() => Find<TabControl>(Explorer, "tcViews").SelectedTab.Text == "Signatures summary");
            // By extension: three .TXT files and one .BIN, in the order the view shows.
            Assert.Equal(new[] { ".TXT3", ".BIN1" }, Rows(Explorer.Signatures).Cast<FSSignatureEntry>().Select(e => e.Signature + e.Quantity));
            Assert.Empty(Unexpected);
        }

        [Fact]
        public void FilesOfASignature_ByMenuOrDoubleClick()
        {
            Start(Root);
            Select(Explorer.Files, "one.txt", "two.bin", "three.txt", "dup.txt");
            Menu(Explorer.Files, "Signature calculation", "Extension");
            WaitFor(() => Explorer.Signatures.DataView.GetItemCount() == 2);

            Select(Explorer.Signatures);
            // Row 1 of the summary is .BIN and row 0 is .TXT, as the previous test's order shows.
            Explorer.Signatures.DataView.SelectedIndices.Add(1);
            Menu(Explorer.Signatures, "Filter all files with this signature");
            Assert.Equal(new[] { "two.bin" }, Names(Explorer.Files));

            Select(Explorer.Signatures);
            Explorer.Signatures.DataView.SelectedIndices.Add(0);
            // The protected OnDoubleClick is invoked through reflection. It filters like the menu
            // item and also brings the Files tab forward.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Explorer.Signatures.DataView, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "one.txt", "three.txt", "dup.txt" }, Names(Explorer.Files));
            Assert.Equal("Files", Find<TabControl>(Explorer, "tcViews").SelectedTab.Text);
        }

        [Fact]
        public void FilesOfAFolder_InItOrBelow()
        {
            Start(Root);
            Select(Explorer.FoldersFlat, "a");
            // Folder a holds one.txt directly and two.bin one level below, in b.
            Menu(Explorer.FoldersFlat, "Filter all the 1 files in this folder");
            Assert.Equal(new[] { "one.txt" }, Names(Explorer.Files));

            Select(Explorer.FoldersFlat, "a");
            Menu(Explorer.FoldersFlat, "Filter all the 2 files in this folder and below");
            Assert.Equal(new[] { "two.bin", "one.txt" }, Names(Explorer.Files));
        }

        [Fact]
        public void CopyFolderStructure_MakesTheEmptyTreeUnderTheTarget()
        {
            Start(Root);
            Select(Explorer.FoldersFlat, "a");
            string target = null;
            OnDialogs(f =>
            {
                // The dialog proposes "Copy of a" next to a, and that path is checked below.
                target = ((Forms.frmSelectFolder)f).NewFullPath;
                Press("OK")(f);
            });
            Menu(Explorer.FoldersFlat, "Copy folder structure", "Without permissions...");

            Assert.Equal(P("Copy of a"), target);
            Assert.True(Directory.Exists(P("Copy of a", "b", "c")));
            // The folders a/b/c are recreated under the target, with no files in them.
            Assert.Empty(Directory.GetFiles(P("Copy of a"), "*", SearchOption.AllDirectories));
            // xcopy is Windows only
            Assert.Throws<TrueException>(() => Menu(Explorer.FoldersFlat, "Copy folder structure", "With permissions..."));
        }

        [Fact]
        public void CopyFilesInClipboard_PutsTheirPaths()
        {
            Start(Root);
            Select(Explorer.Files, "one.txt", "dup.txt");
            Menu(Explorer.Files, "Copy files in clipboard");
            // The paths come in the order of the selection.
            Assert.Equal(new[] { P("a", "one.txt"), P("dup.txt") }, Clipboard.GetFileDropList().Cast<string>());
        }

        [Fact]
        public void RenameFiles_ReplacesTextAndRescans()
        {
            Start(Root);
            Action<string, string> rename = (find, substitution) =>
            {
                OnDialogs(f =>
                {
                    ((Forms.frmRenameOptions)f).txtTOFIND.Text = find;
                    ((Forms.frmRenameOptions)f).txtTOSUBSTITUTE.Text = substitution;
                    Press("OK")(f);
                }, Press("Yes"), Press("OK"));
                Menu(Explorer.Files, "Rename files...");
            };
            Select(Explorer.Files, "one.txt", "two.bin");
            rename("one", "uno");
            WaitForLogLines(2);

            // The expected name carries the substitution in capitals, "UNO", with the rest kept.
            Assert.True(File.Exists(P("a", "UNO.txt")));
            Assert.False(File.Exists(P("a", "one.txt")));
            // a name without the text keeps its own
            Assert.Equal(new[] { "UNO.txt", "two.bin", "three.txt", "dup.txt" }, Names(Explorer.Files).OrderBy(n => n != "UNO.txt"));

            // back to a path that the session had loaded before
            Select(Explorer.Files, "UNO.txt");
            rename("uno", "one");
            WaitForLogLines(3);
            Assert.Contains("ONE.txt", Names(Explorer.Files));
        }

        [Fact]
        public void DeleteFiles_AfterTwoConfirmations()
        {
            Start(Root);
            Select(Explorer.Files, "dup.txt");
            // A No at the first question leaves the file in place.
            OnDialogs(Press("No"));
            Menu(Explorer.Files, "Delete files...");
            Assert.True(File.Exists(P("dup.txt")));

            // Two Yes answers and an OK delete the file, which a rescan then reflects.
            OnDialogs(Press("Yes"), Press("Yes"), Press("OK"));
            Menu(Explorer.Files, "Delete files...");
            WaitForLogLines(2);
            Assert.False(File.Exists(P("dup.txt")));
            Assert.Equal(new[] { "two.bin", "one.txt", "three.txt" }, Names(Explorer.Files));
        }

        [Fact]
        public void ShellHandOffs_RevealAndExecute()
        {
            Start(Root);
            Select(Explorer.Files, "one.txt");
            // Reveal completes without error; only Execute fails below.
            Menu(Explorer.Files, "Reveal in Windows Explorer...");
            // Mono here cannot hand a document to the shell
            Assert.Throws<Win32Exception>(() => Menu(Explorer.Files, "Execute..."));
        }

        [Fact]
        public void Topmost_KeepsWindowOnTop()
        {
            Start();
            Explorer.chkTopMost.Checked = true;
            Assert.True(Explorer.TopMost);
            Explorer.chkTopMost.Checked = false;
            Assert.False(Explorer.TopMost);
        }
    }
}
