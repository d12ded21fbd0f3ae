/*
 * Builds the scanner and the explorer window, then wires drag-and-drop of files onto the window
 * and onto each of its five views so that a drop starts a scan. Paths given on the command line
 * are scanned once the window is first shown. When ScanFinished fires, the scanner's collections
 * are handed to the views on the UI thread. Static fields let other code reach the shared
 * explorer, scanner, CRC hasher and version data. MainForm = Explorer makes closing the explorer
 * end the message loop.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using FSUtilities.Components;
using FSUtilities.Forms;
using FSUtilities.Objects;

namespace FSUtilities
{
    /// <summary>
    /// Starts FSUtilities: the explorer window, the scanner, and what joins them
    /// </summary>
    public class FSUtilities_ApplicationContext : ApplicationContext
    {
        public static frmExplorer Explorer;
        public static FSScanner Scanner;
        public static HashAlgorithm CRC = new Force.Crc32.Crc32Algorithm();
        public static Version thisVersion = Assembly.GetExecutingAssembly().GetName().Version;
        /// <summary>
        /// The write time of the executable file, not a compile stamp; copying the file can change
        /// it.
        /// </summary>
        public static DateTime LastBuild = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// Windows Forms drag-and-drop relies on OLE, which needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FSUtilities_ApplicationContext(args));
        }

        public FSUtilities_ApplicationContext(string[] args)
        {
            Scanner = new FSScanner();
            // Subscribed before any scan can start, so no finish event is missed.
            Scanner.ScanFinished += Scanner_ScanFinished;
            Explorer = new frmExplorer();
            Explorer.AllowDrop = true;
            Explorer.DragEnter += Explorer_DragEnter;
            Explorer.DragDrop += Explorer_DragDrop;
            Explorer.Load += (s, e) =>
            {
                // Every view gets the shared context menu and the same drag handlers as the
                // window, so a drop on a list also starts a scan.
                foreach (UniversalView view in new[] { Explorer.Files, Explorer.FoldersFlat, Explorer.FoldersHierarchical, Explorer.Exceptions, Explorer.Signatures })
                {
                    view.DataView.ContextMenuStrip = Explorer.GlobalContextMenu;
                    view.DataView.AllowDrop = true;
                    view.DataView.DragEnter += Explorer_DragEnter;
                    view.DataView.DragDrop += Explorer_DragDrop;
                    // fills the view's selection counter now: Mono does not move a label by its anchors while it is empty
                    view.DataView.Invalidate();
                }
                // A double-click on a signature row runs the same handler as its menu item.
                Explorer.Signatures.DataView.DoubleClick += Explorer.filterAllFilesWithThisSignatureToolStripMenuItem_Click;
            };
            Explorer.Shown += (s, e) =>
            {
                // Append mode is read from the checkbox when the window is shown; without
                // arguments no scan starts.
                if (args.Length > 0)
                    Scanner.StartScan(args, Explorer.chkAppendMode.Checked);
            };
            MainForm = Explorer;
        }

        private void Explorer_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get Copy; with None, Windows Forms raises no DragDrop, so the cast
            // below only sees file paths.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void Explorer_DragDrop(object sender, DragEventArgs e)
        {
            Scanner.StartScan((string[])e.Data.GetData(DataFormats.FileDrop), Explorer.chkAppendMode.Checked);
        }

        private void Scanner_ScanFinished(object sender, EventArgs e)
        {
            // Invoke runs the block on the explorer's UI thread and waits for it, whatever thread
            // raised the event.
            Explorer.Invoke(new MethodInvoker(() =>
            {
                Explorer.Files.DataSource = Scanner.Files;
                Explorer.FoldersFlat.DataSource = Scanner.Folders;
                // Both folder views share the same collection.
                Explorer.FoldersHierarchical.DataSource = Scanner.Folders;
                Explorer.Exceptions.DataSource = Scanner.Exceptions;
                Explorer.SetExceptionsVisibility(Scanner.Exceptions.Count > 0);
                // With 120 files, 8 folders, no exceptions, 1.5 s and append mode, the line reads
                // "120 files, 8 folders, 0 exceptions loaded in 1.500 s (append mode)";
                // SessionsCount goes to LogString as a second argument.
                Explorer.LogString(string.Format("{0} files, {1} folders, {2} exceptions loaded in {3:0.000} s{4}",
                    Scanner.LastRunning.FilesQTY, Scanner.LastRunning.FoldersQTY, Scanner.LastRunning.ExceptionsQTY,
                    Scanner.LastRunning.RunningTime.TotalSeconds, Scanner.LastRunning.AppendMode ? " (append mode)" : ""),
                    Scanner.LastRunning.SessionsCount);
                // Opens the folders view when any folder was found, otherwise the files view.
                if (Scanner.LastRunning.FoldersQTY > 0)
                    Explorer.SetFoldersSelected();
                else
                    Explorer.SetFilesSelected();
            }));
        }
    }
}
