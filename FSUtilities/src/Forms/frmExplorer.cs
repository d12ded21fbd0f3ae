/*
 * Drives the explorer window that lists files, folders, exceptions and file signatures, and runs
 * the actions offered by its shared context menu. Each menu handler reads the static Selection
 * object (its Objects, Type and Source) and acts on those entries by opening them, filtering
 * views, copying, deleting, renaming or grouping them by signature. The Load handler prepares
 * every view with its entry type and hides the Exceptions and Signatures tabs until they are
 * needed. Signature calculation runs on a thread-pool worker, and each of its control updates goes
 * through Invoke back to the UI thread. LogString appends session-tagged lines to the on-screen
 * log, which can be opened as a text file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using FSUtilities.Components;
using FSUtilities.Objects;

namespace FSUtilities.Forms
{
    public partial class frmExplorer : Form
    {
        /// <summary>
        /// Path to the xcopy executable. It is used for the permission-preserving folder copy, and
        /// its existence decides whether that menu item is enabled.
        /// </summary>
        private string XCOPY_PATH = @"C:\Windows\System32\xcopy.exe";

        /// <summary>
        /// Set to true by the wait view's abort routine on the UI thread and polled by the
        /// signature worker thread between files and between hash bytes. It is reset at the start
        /// of each calculation.
        /// </summary>
        private bool AbortSignatureCalculation = false;
        private string LastSignatureMethod = string.Empty;
        /// <summary>
        /// A single rename dialog instance kept for the lifetime of the form. Its text boxes are
        /// reset to placeholder text before each use.
        /// </summary>
        private frmRenameOptions ro = new frmRenameOptions();

        public frmExplorer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds or removes the Exceptions tab. The Contains checks make repeated calls harmless. A
        /// tab that is added again goes to the end of tcViews, because TabPages.Add appends it.
        /// </summary>
        public void SetExceptionsVisibility(bool IsVisible)
        {
            if (IsVisible)
            {
                if (!this.tcViews.TabPages.Contains(this.tpExceptions))
                    this.tcViews.TabPages.Add(this.tpExceptions);
            }
            else
                if (this.tcViews.TabPages.Contains(this.tpExceptions))
            this.tcViews.TabPages.Remove(this.tpExceptions);
        }

        /// <summary>
        /// Adds or removes the Signatures tab in the same way as the Exceptions tab.
        /// CalculateSignature shows it once results exist.
        /// </summary>
        public void SetSignaturesVisibility(bool IsVisible)
        {
            if (IsVisible)
            {
                if (!this.tcViews.TabPages.Contains(this.tpSignatures))
                    this.tcViews.TabPages.Add(this.tpSignatures);
            }
            else
                if (this.tcViews.TabPages.Contains(this.tpSignatures))
                this.tcViews.TabPages.Remove(this.tpSignatures);
        }
        private void frmExplorer_Load(object sender, EventArgs e)
        {
            // Builds the status bar text from the application version, the year of the last build
            // and the processor count.
            this.lblVersionInfo.Text = string.Format("FSUtilities v{0}.{1} - veldeVo, {2} - {3} processor(s) detected on board",
                FSUtilities_ApplicationContext.thisVersion.Major,
                FSUtilities_ApplicationContext.thisVersion.Minor,
                FSUtilities_ApplicationContext.LastBuild.Year,
                Environment.ProcessorCount);

            this.cmdOpenLogInTextEditor.Cursor = Cursors.Hand;
            // The log button stays hidden until LogString writes the first line.
            this.cmdOpenLogInTextEditor.Visible = false;

            // Each view must be set up with its entry type before data is bound to it. The
            // hierarchical folder view also receives the property names used to build its tree.
            this.Files.SetupView(typeof(FSFileEntry));
            this.FoldersFlat.SetupView(typeof(FSFolderEntry));
            this.FoldersHierarchical.SetupView(typeof(FSFolderEntry), "FullPath", "Service_ParentFolder", "");
            this.Exceptions.SetupView(typeof(ExceptionWrapper));
            // The Exceptions and Signatures tabs start hidden and are shown only by later calls.
            SetExceptionsVisibility(false);
            this.Signatures.SetupView(typeof(FSSignatureEntry));
            SetSignaturesVisibility(false);
        }

        /// <summary>
        /// Reports true only when exactly one object is selected.
        /// </summary>
        private bool dmtw_DragOutEnabled(){
            return Selection.Objects.Count == 1;
        }

        /// <summary>
        /// A positive SessionID adds a four-digit prefix to the line, so 7 gives "Session 0007 - ".
        /// Zero or a negative value adds no prefix.
        /// </summary>
        internal void LogString(string p, long SessionID = 0)
        {
            if (SessionID > 0)
                this.Log.AppendText("Session " + SessionID.ToString("0000") + " - ");
            this.Log.AppendText(p + Environment.NewLine);
            // Moving the caret to the end of the text before ScrollToCaret keeps the newest line
            // in view.
            this.Log.SelectionStart = Log.Text.Length;
            this.Log.ScrollToCaret();
            this.cmdOpenLogInTextEditor.Visible = true;
        }

        private void cmdLinkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(this.cmdLinkHome.Text);
        }

        private void cmdOpenLogInTextEditor_Click(object sender, EventArgs e)
        {
            // GetTempFileName creates an empty .tmp file. The log is written into it as plain text
            // and then renamed to .txt, so that Process.Start opens it with the application
            // registered for text files.
            string temp = Path.GetTempFileName();
            this.Log.SaveFile(temp, RichTextBoxStreamType.PlainText);
            string newName = Path.ChangeExtension(temp, "txt");
            File.Move(temp, newName);
            System.Diagnostics.Process.Start(newName);
        }

        /// <summary>
        /// Changes the menu to fit the current selection each time it opens. An empty selection
        /// disables the whole menu. Otherwise the type of the selected entries decides which items
        /// are visible, and the number of selected entries decides which are enabled.
        /// </summary>
        private void GlobalContextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (Selection.Objects.Count == 0)
            {
                this.GlobalContextMenu.Enabled = false;
                return;
            }
            this.GlobalContextMenu.Enabled = true;
            // IsSubclassOf is true only for types derived from FSBaseEntry, such as FSFileEntry
            // and FSFolderEntry, and not for FSBaseEntry itself.
            this.executeToolStripMenuItem.Visible = Selection.Type.IsSubclassOf(typeof(FSBaseEntry));
            this.executeToolStripMenuItem.Enabled = Selection.Objects.Count == 1;

            this.revealInWindowsExplorerToolStripMenuItem.Visible = Selection.Type.IsSubclassOf(typeof(FSBaseEntry));
            this.revealInWindowsExplorerToolStripMenuItem.Enabled = Selection.Objects.Count == 1;

            this.signatureCalculationToolStripMenuItem.Visible = Selection.Type == typeof(FSFileEntry);
            this.signatureCalculationToolStripMenuItem.Enabled = Selection.Objects.Count > 0;

            this.copyFilesInClipboardToolStripMenuItem.Visible = Selection.Type == typeof(FSFileEntry);
            this.copyFilesInClipboardToolStripMenuItem.Enabled = Selection.Objects.Count > 0;

            this.deleteFilesToolStripMenuItem.Visible = Selection.Type == typeof(FSFileEntry);
            this.deleteFilesToolStripMenuItem.Enabled = Selection.Objects.Count > 0;
            
            this.renameFilesToolStripMenuItem.Visible = Selection.Type == typeof(FSFileEntry);
            this.renameFilesToolStripMenuItem.Enabled = Selection.Objects.Count > 0;

            this.filterAllFilesInThisFolderToolStripMenuItem.Visible = Selection.Type == typeof(FSFolderEntry);
            this.filterAllFilesInThisFolderToolStripMenuItem.Enabled = Selection.Objects.Count == 1;

            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Visible = Selection.Type == typeof(FSFolderEntry);
            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Enabled = Selection.Objects.Count == 1;

            this.copyFolderStructureToolStripMenuItem.Visible = Selection.Type == typeof(FSFolderEntry);
            this.copyFolderStructureToolStripMenuItem.Enabled = Selection.Objects.Count == 1;
            // Copying with permissions relies on xcopy, so that item is enabled only when the
            // executable is found at XCOPY_PATH.
            this.withPermissionsToolStripMenuItem.Enabled = File.Exists(XCOPY_PATH);

            this.expandAllFromHereToolStripMenuItem.Visible = Selection.Source == this.FoldersHierarchical;
            this.expandAllFromHereToolStripMenuItem.Enabled = Selection.Objects.Count > 0;

            // Folder captions show counts taken from the first selected folder. For example, a
            // folder with FilesQTY 12 shows "Filter all the 12 files in this folder".
            if (Selection.Type == typeof(FSFolderEntry))
            {
                if (Selection.Objects.Count > 0)
                {
                    FSFolderEntry f = Selection.Objects[0] as FSFolderEntry;
                    this.filterAllFilesInThisFolderToolStripMenuItem.Text = string.Format("Filter all the {0} files in this folder", f.FilesQTY);
                    this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Text = string.Format("Filter all the {0} files in this folder and below", f.OverallFilesQTY);
                    this.expandAllFromHereToolStripMenuItem.Text = string.Format("Expand all the {0} folders below this", f.AllMySubFolders.Count);
                }
                else
                {
                    this.filterAllFilesInThisFolderToolStripMenuItem.Text = "Filter all files in this folder";
                    this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Text = "Filter all files in this folder and below";
                    this.expandAllFromHereToolStripMenuItem.Text = "Expand all folders below this";
                }
            }

            this.collapseAllToolStripMenuItem.Visible = Selection.Source == this.FoldersHierarchical;
            this.collapseAllToolStripMenuItem.Enabled = true; 
            
            this.searchHRESULTOnTheInternetToolStripMenuItem.Visible = Selection.Type == typeof(ExceptionWrapper);
            this.searchHRESULTOnTheInternetToolStripMenuItem.Enabled = Selection.Objects.Count == 1;

            this.filterAllFilesOfThisTypeToolStripMenuItem.Visible = false;
            this.filterAllFilesOfThisTypeToolStripMenuItem.Enabled = Selection.Objects.Count > 0;

            this.filterAllFilesWithThisSignatureToolStripMenuItem.Visible = Selection.Type == typeof(FSSignatureEntry);
            this.filterAllFilesWithThisSignatureToolStripMenuItem.Enabled = Selection.Objects.Count == 1;
        }

        internal void SetFoldersSelected()
        {
            this.tcViews.SelectedTab = this.tpFolders;
        }

        internal void SetFilesSelected()
        {
            this.tcViews.SelectedTab = this.tpFiles;
        }
        
        /// <summary>
        /// The explorer "/select," argument opens the parent folder with this entry highlighted.
        /// The menu enables this item only for a single selection.
        /// </summary>
        private void revealInWindowsExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FSBaseEntry B = Selection.Objects[0] as FSBaseEntry;
            System.Diagnostics.Process.Start("explorer.exe", "/select," + B.FullPath);
        }

        /// <summary>
        /// Process.Start on a path opens it through the shell, so a document opens in its
        /// associated application and a folder opens in Explorer.
        /// </summary>
        private void executeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FSBaseEntry B = Selection.Objects[0] as FSBaseEntry;
            System.Diagnostics.Process.Start(B.FullPath);
        }

        /// <summary>
        /// Builds a web search query from the exception name, the quoted HResult and HResultEx,
        /// then adds a phrase taken from the message. A message with apostrophes is split on them,
        /// dropping empty pieces. With three or more pieces, the first and third are kept, which
        /// drops the quoted part. For example, "Cannot open 'a.txt' now" gives "Cannot open now".
        /// </summary>
        private void searchHRESULTOnTheInternetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExceptionWrapper e1 = Selection.Objects[0] as ExceptionWrapper;
            string url = e1.Name + " \"" + e1.HResult + "\" " + e1.HResultEx;
            if (e1.Message.Contains("'"))
            {
                string[] fields = e1.Message.Split(new string[] { "'" }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 2)
                    url += " \"" + fields[0].Trim() + " " + fields[2].Trim() + "\"";
                else if (fields.Length > 0)
                    url += " \"" + fields[0].Trim() + "\"";
            }
            else
                url += " \"" + e1.Message + "\"";

            // EscapeDataString percent-encodes the spaces and double quotes so the whole query
            // fits in one query-string value.
            System.Diagnostics.Process.Start("http://google.com/search?q=" + Uri.EscapeDataString(url));
        }

        /// <summary>
        /// Switches to the Files tab and keeps only files whose parent folder path equals the
        /// selected folder's path.
        /// </summary>
        private void filterAllFilesInThisFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FSFolderEntry B = Selection.Objects[0] as FSFolderEntry;
            this.tcViews.SelectedTab = this.tpFiles;
            Files.AddEqualFilterOnColumn("ParentFolderFullPath", B.FullPath);
        }

        /// <summary>
        /// Uses a begins-with filter on the parent folder path, so files in nested subfolders match
        /// as well.
        /// </summary>
        private void filterAllFilesInThisFolderAndBelowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FSFolderEntry B = Selection.Objects[0] as FSFolderEntry;
            this.tcViews.SelectedTab = this.tpFiles;
            Files.AddBeginsWithFilterOnColumn("ParentFolderFullPath", B.FullPath);
        }

        /// <summary>
        /// Expansion runs on the UI thread between WaitView.Start and Stop. The abort routine asks
        /// the hierarchical view to stop expanding.
        /// </summary>
        private void expandAllFromHereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WaitView.Start(this.FoldersHierarchical, "Expanding your selection", "This may take some time in case of big structures...");
            WaitView.SetAbortRoutine(new Action(() => { this.FoldersHierarchical.AbortExpansion(); }));
            this.FoldersHierarchical.ExpandAllFromSelection();
            WaitView.Stop();
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.FoldersHierarchical.CollapseAll();
        }

        private void cRCSizeLastChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
          CalculateSignature(true, true, true);
        }

        private void cRCSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculateSignature(true, true, false);
        }

        private void cRCLastChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
             CalculateSignature(true, false, true);
        }

        private void cRCToolStripMenuItem_Click(object sender, EventArgs e)
        {
             CalculateSignature(true, false, false);
        }

        private void sizeLastChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculateSignature(false, true, true);
        }

        /// <summary>
        /// Builds a signature string for each selected file from the chosen parts, then groups
        /// files with equal signatures into FSSignatureEntry rows that count the files and sum
        /// their sizes. The confirmation prompt appears only when CRC is included, because that
        /// requires reading every file in full.
        /// </summary>
        private void CalculateSignature(bool IncludeCRC, bool IncludeSize, bool IncludeLastChanged, bool IncludeExtension = false)
        {
            if (IncludeCRC)
                if (MessageBox.Show("Signature calculation can be very helpful in order to find duplicated files, but should be very slow " +
                                     "for large files, when you include CRC.\n" +
                                     "Please consider to use it only when is really necessary, and prepare yourself to wait, expecially if you have selected a lot of files...\n\n" +
                                     "Are you sure you want to perform it?",
                    "Warning...",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    return;

            // Reset before the wait view starts so that an abort from a previous run does not end
            // this one at once.
            AbortSignatureCalculation = false;
            WaitView.Start(this, "Signatures calculation", "");
            WaitView.SetAbortRoutine(new Action(() => { this.AbortSignatureCalculation = true; }));

            System.Collections.Concurrent.ConcurrentBag<FSFileEntry> toProcess = new ConcurrentBag<FSFileEntry>();
            // The selection is copied on the UI thread so the worker never reads Selection. The
            // foreach cast assumes file entries, which holds because the signature submenu is
            // visible only when Selection.Type is FSFileEntry. ConcurrentBag does not keep
            // insertion order, so files may be processed in a different order from the selection.
            foreach (FSFileEntry f in Selection.Objects)
            {
                toProcess.Add(f);
                Application.DoEvents();
            }
            // The source view is captured now so the worker refreshes the rows in the view the
            // files came from, even if the selection changes meanwhile.
            UniversalView theSource = Selection.Source;

            ConcurrentBag<FSSignatureEntry> toOutput = new ConcurrentBag<FSSignatureEntry>();

            ThreadPool.QueueUserWorkItem(delegate
            {
                string description = string.Empty;
                if (IncludeCRC)
                    description += "CRC";
                if (IncludeSize)
                    description += "SIZE";
                if (IncludeLastChanged)
                    description += "LASTCHANGED";
                if (IncludeExtension)
                    description += "EXTENSION";

                bool bExistsDuplicate = false;
                int progress = 0;
                foreach (FSFileEntry f in toProcess)
                {
                    if (AbortSignatureCalculation)
                        break;
                    // Controls may only be touched on the UI thread, so the progress line is sent
                    // through Invoke. It shows the running count against the total, for example 3
                    // of 10.
                    this.Invoke(new MethodInvoker(() => { WaitView.SetDetailLine(f.Name + " (" + f.Size + ")", ++progress, toProcess.Count); }));
                    try
                    {
                        // The parts are appended in a fixed order: CRC hex, size, last change,
                        // extension. For example, size 1024 with an OADate of 45000.5 gives
                        // "1024450005" when only those two parts are chosen.
                        f.Signature = string.Empty;
                        if (IncludeCRC)
                        {
                            string hash = string.Empty;
                            using (FileStream F = File.Open(f.FullPath, FileMode.Open, FileAccess.Read))
                            {
                                foreach (byte b in FSUtilities_ApplicationContext.CRC.ComputeHash(F))
                                {
                                    if (AbortSignatureCalculation)
                                        break;
                                    // Each hash byte becomes two lowercase hex digits, so 0x0A
                                    // gives "0a".
                                    hash += b.ToString("x2").ToLower();
                                }
                            }
                            f.Signature += hash;
                        }
                        if (IncludeSize)
                            f.Signature += f.SizeBytes.ToString();
                        if (IncludeLastChanged)
                            f.Signature += f.LastWriteTime.ToOADate().ToString().Replace(".", "");
                        if (IncludeExtension)
                            f.Signature += f.Extension.ToUpper().Trim();

                        // Finds the group for this signature. A new group starts at Quantity 0 and
                        // is incremented below, so the first file gives Quantity 1.
                        FSSignatureEntry fs = toOutput.Where(X => X.Signature == f.Signature).SingleOrDefault();
                        if (fs == null)
                        {
                            fs = new FSSignatureEntry();
                            fs.Signature = f.Signature;
                            toOutput.Add(fs);
                        }
                        fs.Quantity++;
                        fs.SizeBytes += f.SizeBytes;

                        // A second file with the same signature marks a likely duplicate. In
                        // extension-only mode many files share a group by design, so no duplicate
                        // message is written there.
                        if (fs.Quantity > 1)
                        {
                            if (!IncludeExtension)
                                fs.Message = f.Name + " is probably a duplicate: make double click for see all files with this signature";
                            bExistsDuplicate = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one file, such as an unreadable path, is stored on that
                        // entry's Message and the loop moves on to the next file.
                        f.Message = "ERROR calculating signature: " + ex.Message;
                    }
                    this.Invoke(new MethodInvoker(() => { theSource.DataView.RefreshObject(f); }));
                }

                // Binds the results after the loop, offers a Quantity>1 filter if duplicates were
                // found, sorts by quantity descending, shows the Signatures tab and closes the
                // wait view.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Signatures.DataView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                    this.Signatures.DataSource = toOutput;
                    if (bExistsDuplicate && !IncludeExtension)
                        if(MessageBox.Show("Auto filter for Quantity>1?\nThis can help you to immediately catch duplicated files.", "Suggestion...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                            this.Signatures.AddGreaterThanFilterOnColumn("Quantity", 1);

                    this.Signatures.SortOnColumn("Quantity", SortOrder.Descending);
                    SetSignaturesVisibility(true);
                    this.tcViews.SelectedTab = this.tpSignatures;
                    WaitView.Stop();
                }));
            });
        }

        /// <summary>
        /// Switches to the Files tab and keeps only files whose signature equals the selected
        /// group's signature. Any exception, for example from an empty selection, is swallowed and
        /// nothing changes.
        /// </summary>
        public void filterAllFilesWithThisSignatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FSSignatureEntry B = Selection.Objects[0] as FSSignatureEntry;
                this.tcViews.SelectedTab = this.tpFiles;
                Files.AddEqualFilterOnColumn("Signature", B.Signature);
            }
            catch { };
        }

        private void withoutPermissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyFolderStructure(false);
        }

        private void withPermissionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyFolderStructure(true);
        }

        /// <summary>
        /// Asks for a destination, then creates the selected folder and all its subfolders there
        /// without files. For a root folder the parent path is empty, so the drive root is offered
        /// instead. The default name drops ':' and '\', so "D:\" becomes "Copy of D".
        /// </summary>
        private void CopyFolderStructure(bool PreservePermissions)
        {
            FSFolderEntry B = Selection.Objects[0] as FSFolderEntry;
            frmSelectFolder fsf = new frmSelectFolder();
            fsf.TargetParentFolderLocation.Text = B.ParentFolderFullPath;
            if (String.IsNullOrEmpty(fsf.TargetParentFolderLocation.Text))
                fsf.TargetParentFolderLocation.Text = Path.GetPathRoot(B.FullPath);
            fsf.NewFolderName.Text = "Copy of " + B.Name.Replace(":", "").Replace(@"\", "");
            fsf.Text = "Copy folder structure...";
            if (fsf.ShowDialog() == DialogResult.OK)
            {
                string fullPathToRemove = B.FullPath;
                string targetPath = fsf.NewFullPath;
                CopyFolderStructure_Element(B, fullPathToRemove, targetPath, PreservePermissions);
                // Creates each folder by its path relative to the selected folder.
                // Directory.CreateDirectory also creates any missing levels in between and does
                // nothing if the folder already exists.
                foreach (FSFolderEntry f in B.AllMySubFolders)
                    CopyFolderStructure_Element(f, fullPathToRemove, targetPath, PreservePermissions);

                // STEP 2: COPY PERMISSIONS
                if (PreservePermissions)
                {
                    // xcopy /T /E copies the directory tree including empty folders, /O /X copy
                    // ownership, ACL and audit settings, and /I treats the destination as a
                    // directory. The process is started and not waited for.
                    try
                    {
                        using System.Diagnostics.Process p = new System.Diagnostics.Process();
                        p.StartInfo.FileName = XCOPY_PATH;
                        p.StartInfo.Arguments = "\"" + B.ContextIndependentFullPath + "\" \"" + FSBaseEntry.GetContextIndependentPath(targetPath) + "\" /T /E /O /X /I";
                        // On Windows versions with major number 6 or higher, the runas verb asks
                        // for elevation, which xcopy needs to copy ownership and audit settings.
                        if (Environment.OSVersion.Version.Major >= 6)
                            p.StartInfo.Verb = "runas";
                        p.Start();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("Error message:\n{0}", ex.Message), "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void CopyFolderStructure_Element(FSFolderEntry toCopy, string szFixedPartToRemove, string szBaseTargetFolder, bool PreservePermissions)
        {
            // Removes the selected folder's path prefix and any leading separator, then places the
            // remainder under the target. For example, C:\A\B\C with prefix C:\A and target
            // D:\Copy of A gives D:\Copy of A\B\C. The selected folder itself gives an empty
            // remainder, so it maps to the target folder.
            string ndP = toCopy.FullPath.Remove(0, szFixedPartToRemove.Length);
            if (ndP.StartsWith(@"\") || ndP.StartsWith("/"))
                ndP = ndP.Remove(0, 1);
            Directory.CreateDirectory(Path.Combine(szBaseTargetFolder, ndP));
        }

        private void copyFilesInClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringCollection col = new StringCollection();
            foreach (FSFileEntry f in Selection.Objects)
                col.Add(f.FullPath);
            // Placing the paths as a file drop list lets them be pasted as files in Explorer.
            Clipboard.SetFileDropList(col);
        }

        private void deleteFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Two confirmations are needed before anything is deleted. A failed delete stores its
            // message on the entry and the loop continues with the next file.
            if (MessageBox.Show("Are you sure you want to delete selected files?", "Warning...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (MessageBox.Show("Really?", "Last chance...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            foreach (FSFileEntry f in Selection.Objects)
            {
                try
                {
                    f.fileInfo.Delete();
                    // A scan is started after each successful deletion, with an empty path list.
                    FSUtilities_ApplicationContext.Scanner.StartScan(new string[] { }, true);
                }
                catch (Exception ex)
                {
                    f.Message = ex.Message;
                }
            }
            MessageBox.Show("Done.", "File delete...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void chkTopMost_CheckedChanged(object sender, EventArgs e)
        {
            this.TopMost = chkTopMost.Checked;
        }

        /// <summary>
        /// The find and substitute texts are trimmed and uppercased. Matching is literal, because
        /// of Regex.Escape, and ignores case. For example, find "old" with substitute "new" renames
        /// "report_old.txt" to "report_NEW.txt".
        /// </summary>
        private void renameFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ro.txtTOFIND.Text = "PORTION OF NAME TO FIND";
            ro.txtTOSUBSTITUTE.Text = "SUBSTITUTION TEXT";
            if (ro.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            ro.txtTOFIND.Text = ro.txtTOFIND.Text.Trim().ToUpper();
            ro.txtTOSUBSTITUTE.Text = ro.txtTOSUBSTITUTE.Text.Trim().ToUpper();

            if (MessageBox.Show(string.Format("Are you sure you want to rename selected files?\n\nEvery\n'{0}'\n\nwill be substituted with\n'{1}'", ro.txtTOFIND.Text, ro.txtTOSUBSTITUTE.Text),
                "Warning...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            List<string> ToRescan = new List<string>();
            foreach (FSFileEntry f in Selection.Objects)
            {
                try
                {
                    // An empty search text matches at every position with zero length. The
                    // evaluator returns the empty match unchanged in that case, so the file name
                    // stays the same.
                    string ToBeNamed = Path.Combine(f.ParentFolderFullPath, Regex.Replace(f.fileInfo.Name.Trim(), Regex.Escape(ro.txtTOFIND.Text), m => m.Length > 0 ? ro.txtTOSUBSTITUTE.Text : m.Value, RegexOptions.IgnoreCase));
                    f.fileInfo.MoveTo(ToBeNamed);
                    ToRescan.Add(ToBeNamed);
                }
                catch (Exception ex)
                {
                    f.Message = ex.Message;
                }
            }
            // All renamed paths are rescanned together in one call after the loop. Files that
            // failed to rename are not included.
            FSUtilities_ApplicationContext.Scanner.StartScan(ToRescan.ToArray(), true);
            MessageBox.Show("Done.", "File rename...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void extensionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Groups files by uppercase extension only. Without CRC there is no confirmation
            // prompt, and no duplicate messages or Quantity filter suggestion are produced.
            CalculateSignature(false, false, false, true);
        }
    }
}
