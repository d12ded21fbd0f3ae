/*
 * Represents a folder that keeps running totals of everything added beneath it. Each new file or
 * folder entry calls CalculateChild on its direct parent. That call adds the entry's size, newest
 * write time and counts, then hands the same entry to its own parent, so every ancestor up to the
 * top sees each descendant once. The totals grow as the tree is built and are complete only after
 * all descendants exist.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace FSUtilities.Objects
{
    public class FSFolderEntry : FSBaseEntry
    {
        [Browsable(false)]
        public DirectoryInfo directoryInfo { get { return fileSystemInfo as DirectoryInfo; } }

        /// <summary>
        /// Returns the newest time collected from descendant files rather than the folder's own
        /// LastWriteTime; it stays DateTime.MinValue until such a file raises it.
        /// </summary>
        public override DateTime GetLWT() { return RealLastWriteTime; }

        public FSFolderEntry(DirectoryInfo DirectoryInfo, FSFolderEntry ParentFolder) : base(DirectoryInfo, ParentFolder)
        {
            // This runs at construction, when this folder's SizeBytes is still 0 and its
            // RealLastWriteTime is MinValue, so its ancestors gain only counts here. Its later
            // files add their size and time to every ancestor directly, so nothing is counted
            // twice.
            if (this.ParentFolder != null)
                this.ParentFolder.CalculateChild(this);
        }

        /// <summary>
        /// Collects every descendant folder, not just direct ones, in the order they were built.
        /// </summary>
        public List<FSFolderEntry> AllMySubFolders = new List<FSFolderEntry>();

        #region disk_usage

        [OLVColumn(DisplayIndex = 130, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(60), DisplayName("Files"), Description("The quantity of files directly inside this folder"), Category("Disk usage")]
        public long FilesQTY { get; set; }

        [OLVColumn(DisplayIndex = 140, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(70), DisplayName("Folders"), Description("The quantity of sub-folders directly inside this folder"), Category("Disk usage")]
        public long FoldersQTY { get; set; }

        [OLVColumn(DisplayIndex = 150, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(80), DisplayName("Overall Files"), Description("The overall (recursive) quantity of files contributing to the folder size"), Category("Disk usage")]
        public long OverallFilesQTY { get; set; }

        [OLVColumn(DisplayIndex = 160, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(90), DisplayName("Overall Folders"), Description("The overall (recursive) quantity of folders contributing to the folder size"), Category("Disk usage")]
        public long OverallFoldersQTY { get; set; }

        #endregion
        #region time

        [OLVColumn(DisplayIndex = 170, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Real Last Write Time"), Description("The date and time of the real last write, even if deeply inside (in case of folder)"),
         Category("Time"), PropertyOrder(100)]
        public DateTime RealLastWriteTime { get; set; }

        [OLVColumn(DisplayIndex = 180, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Real Last Write Time Source"), Description("The name of the source of Real Last Write Time information (most recently changed object)"),
         Category("Time"), PropertyOrder(140)]
        public string RealLastWriteTimeSource { get; set; }

        #endregion

        /// <summary>
        /// Example: root R holds folder A, which holds file f. Building A gives R one direct and
        /// one overall folder. Building f gives A one direct file, then gives R one overall file
        /// only, since f's parent is A. Both folders add f's length.
        /// </summary>
        internal void CalculateChild(FSBaseEntry fSBaseEntry)
        {

            #region disk_usage

            SizeBytes = SizeBytes + fSBaseEntry.SizeBytes;

            #endregion
            #region time

            // The comparison is strict, so on equal times the earlier source name is kept; the
            // source is the descendant's Name, not its path.
            if (RealLastWriteTime < fSBaseEntry.GetLWT())
            {
                RealLastWriteTime = fSBaseEntry.GetLWT();
                RealLastWriteTimeSource = fSBaseEntry.Name;
            }

            #endregion
            #region utilities

            if (fSBaseEntry is FSFileEntry)
            {
                if (fSBaseEntry.ParentFolder == this)
                    FilesQTY++;
                OverallFilesQTY++;
            }
            else
            {
                if (fSBaseEntry is FSFolderEntry)
                {
                    if (fSBaseEntry.ParentFolder == this)
                        FoldersQTY++;
                    OverallFoldersQTY++;
                    AllMySubFolders.Add((FSFolderEntry)fSBaseEntry);
                }
            }

            #endregion

            // The recursion ends at the top entry, whose ParentFolder is null.
            if (ParentFolder != null)
                ParentFolder.CalculateChild(fSBaseEntry);
        }
    }
}
