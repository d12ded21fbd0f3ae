/*
 * Wraps a FileInfo or DirectoryInfo as a row object for ObjectListView columns and property grids.
 * Resolve picks FSFileEntry or FSFolderEntry as the concrete kind. The constructor fixes the
 * entry's place in the tree: it takes the parent's full path, sets Level one deeper than the
 * parent, resolves FullPath, and derives a path in which a mapped network drive letter is replaced
 * by its remote name. Top entries look that mapping up through WNetGetConnection, while children
 * reuse the parent's already mapped path, so a parent must be built before its children. Most
 * displayed values read the wrapped FileSystemInfo each time they are shown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace FSUtilities.Objects
{
    [TypeConverter(typeof(PropertySorter))]
    [DefaultProperty(nameof(Name))]
    public class FSBaseEntry
    {
        /// <summary>
        /// Win32 call that fills remoteName with the network name that a local device such as "Z:"
        /// is connected to; length passes the buffer size in characters, and a zero return means
        /// success.
        /// </summary>
        [DllImport(
            "mpr.dll", 
            CharSet = CharSet.Unicode, 
            SetLastError = true)]
        public static extern int WNetGetConnection(
            [MarshalAs(UnmanagedType.LPTStr)] string localName,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
            ref int length);

        /// <summary>
        /// Chooses the concrete entry type from the runtime type of fileSystemInfo; anything else,
        /// including null, yields null. When ParentFolder is set, building the entry also adds it
        /// to ParentFolder and every folder above it.
        /// </summary>
        public static FSBaseEntry Resolve(FileSystemInfo fileSystemInfo, FSFolderEntry ParentFolder)
        {
            if (fileSystemInfo is FileInfo)
                return new FSFileEntry((FileInfo)fileSystemInfo, ParentFolder);
            if (fileSystemInfo is DirectoryInfo)
                return new FSFolderEntry((DirectoryInfo)fileSystemInfo, ParentFolder);

            return null;
        }

        /// <summary>
        /// Set only by ResolveFullPath when reading FullName throws; otherwise it stays null.
        /// </summary>
        public Exception InternalEx = null;

        [Browsable(false)]
        public FileSystemInfo fileSystemInfo;

        /// <summary>
        /// Supplies the time that folders use to find their newest write: a file reports its own
        /// LastWriteTime, while FSFolderEntry overrides this to report the time collected from its
        /// descendants.
        /// </summary>
        public virtual DateTime GetLWT() { return fileSystemInfo.LastWriteTime; }

        /// <summary>
        /// Reading FullName can throw. On failure the error goes into Message and InternalEx, and a
        /// placeholder is returned instead. The shared counter makes each placeholder distinct,
        /// e.g. "UNREADABLE PATH 0" and then "UNREADABLE PATH 1".
        /// </summary>
        public string ResolveFullPath()
        {
            try { return fileSystemInfo.FullName; }
            catch (Exception ex) 
            {
                Message = ex.Message;
                InternalEx = ex;
                return "UNREADABLE PATH " + NOPATH++;
            }
        }

        /// <summary>
        /// Static, so the numbering runs across all entries rather than per tree.
        /// </summary>
        private static long NOPATH = 0;

        /// <summary>
        /// Shared formatter used by Size with the custom "fs" format.
        /// </summary>
        public static FileSizeFormatProvider fsfpProvider = new FileSizeFormatProvider();

        /// <summary>
        /// Maps a path on a network drive to its remote form. For example, with Z:\ connected to
        /// \\host\share, "Z:\Docs\a.txt" becomes "\\host\share\DOCS\A.TXT", because the whole path
        /// is upper-cased before the drive letter is replaced. Paths on local drives, or whose
        /// lookup fails, come back unchanged and keep their case.
        /// </summary>
        public static string GetContextIndependentPath(string ThePath)
        {
            string res = ThePath;
            foreach (var drive in DriveInfo.GetDrives())
            {
                // Path.GetPathRoot("Z:\Docs") gives "Z:\", which must equal DriveInfo.Name
                // exactly, letter case included.
                if(Path.GetPathRoot(ThePath)==drive.Name &&
                   drive.DriveType == DriveType.Network)
                {
                    // The device name is passed without its trailing backslash, so "Z:\" becomes
                    // "Z:".
                    string Remote = drive.Name;
                    if (Remote.EndsWith("\\"))
                        Remote = Remote.Remove(Remote.Length - 1, 1);

                    // The buffer holds 255 characters; a non-zero result, as when the remote name
                    // doesn't fit, leaves res as the original path.
                    StringBuilder sb = new StringBuilder(255);
                    int length = sb.Capacity;
                    if (WNetGetConnection(Remote, sb, ref length) == 0)
                        res = ThePath.ToUpper().Replace(Remote.ToUpper(), sb.ToString());
                    // Only one drive can match the root, so the search stops here whether or not
                    // the lookup worked.
                    break;
                }
            }
                
            return res;
        }

        /// <summary>
        /// The steps run in a fixed order. ParentFolderFullPath and Level come from the parent
        /// before FullPath is read. Message is cleared before ResolveFullPath runs, because that
        /// call may fill it with an error text that a later clear would erase.
        /// </summary>
        public FSBaseEntry(FileSystemInfo FileSystemInfo, FSFolderEntry ParentFolder)
        {
            this.fileSystemInfo = FileSystemInfo;
            this.ParentFolder = ParentFolder;

            ParentFolderFullPath = string.Empty;
            if (this.ParentFolder != null)
                ParentFolderFullPath = this.ParentFolder.FullPath;
            else
            {
                // Without a parent entry, the parent path comes from the file system; for a drive
                // root GetParent returns null, and the path stays empty.
                var tmpPath = Directory.GetParent(FileSystemInfo.FullName);
                if (tmpPath != null)
                    ParentFolderFullPath = tmpPath.FullName;
            }

            // Entries built without a parent are level 0; each step down adds one.
            Level = ParentFolder==null? 0: ParentFolder.Level + 1;
            Message = string.Empty;
            
            FullPath = ResolveFullPath();

            // Only top entries query the drives. A child swaps its parent's full path for the
            // parent's mapped path: for example, parent "Z:\Docs" mapped to "\\host\share\DOCS"
            // turns "Z:\Docs\a.txt" into "\\host\share\DOCS\A.TXT". Both sides of the match are
            // upper-cased, so the child's own part of the path comes out upper-case.
            if (this.ParentFolder == null)
                ContextIndependentFullPath = GetContextIndependentPath(FullPath);
            else
                ContextIndependentFullPath = FullPath.ToUpper().Replace(ParentFolderFullPath.ToUpper(), this.ParentFolder.ContextIndependentFullPath);
                      
        }

        /// <summary>
        /// Empty for level 0 entries, otherwise the parent folder's full path.
        /// </summary>
        [Browsable(false)]
        public string Service_ParentFolder
        {
            get
            {
                if (Level == 0)
                    return "";
                return ParentFolderFullPath;
            }
        }

        [Browsable(false)]
        public FSFolderEntry ParentFolder { get; set; }

        #region path_info

        /// <summary>
        /// DisplayIndex values set the ObjectListView column order; the ComponentModel attributes
        /// give the name, text and category shown for the property.
        /// </summary>
        [OLVColumn(DisplayIndex = 10, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Name"), Description("The name of the file system element"),
         Category("Path Information"), PropertyOrder(10)]
        public string Name { get { return fileSystemInfo.Name; } }

        /// <summary>
        /// Upper-cased, so ".txt" reads ".TXT" and extensions that differ only in case show the
        /// same text.
        /// </summary>
        [OLVColumn(DisplayIndex = 20, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Extension"), Description("The extension of the file system element"),
         Category("Path Information"), PropertyOrder(20)]
        public string Extension { get { return fileSystemInfo.Extension.ToUpper(); } }

        [OLVColumn(DisplayIndex = 45, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Name Length"), Description("The Name Length (quantity of characters)"),
         Category("Path Information"), PropertyOrder(45)]
        public int NameLength { get { return Name.Length; } }

        [OLVColumn(DisplayIndex = 46, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Parent Folder Length"), Description("The Parent Folder Name Length (quantity of characters)"),
         Category("Path Information"), PropertyOrder(46)]
        public int ParentFolderLength { get { return ParentFolderFullPath.Length; } }

        /// <summary>
        /// Rebuilds the path from ParentFolderFullPath and Name: "C:\a" and "b.txt" give
        /// "C:\a\b.txt", length 10. A placeholder FullPath does not change this value.
        /// </summary>
        [OLVColumn(DisplayIndex = 47, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Total Length"), Description("The total quantity of characters necessary for adressing correctly the file: usual on Windows exceed 260 is BAD!"),
         Category("Path Information"), PropertyOrder(47)]
        public int TotalLength { get { return Path.Combine(ParentFolderFullPath, Name).Length; } }

        #endregion
        #region disk_usage

        /// <summary>
        /// SizeBytes is formatted on every read, so a folder's text follows its running total.
        /// </summary>
        [OLVColumn(DisplayIndex = 50, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Size"), Description("The file system element size on disk, expressed as a human readable text"), 
         Category("Disk usage"), PropertyOrder(50)]
        public string Size { get { return string.Format(fsfpProvider, "{0:fs}", SizeBytes); } }

        /// <summary>
        /// Folders accumulate into this through CalculateChild; files override it to return the
        /// file length.
        /// </summary>
        [OLVColumn(DisplayIndex = 60, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Size in bytes"), Description("The file system element size on disk, expressed as number (in bytes)"),
         Category("Disk usage"), PropertyOrder(60)]
        public virtual long SizeBytes { get; set; }

        #endregion
        #region time

        [OLVColumn(DisplayIndex = 70, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Creation Time"), Description("The date and time of the creation of this file system element"),
         Category("Time"), PropertyOrder(70)]
        public DateTime CreationTime { get { return fileSystemInfo.CreationTime; } }

        [OLVColumn(DisplayIndex = 80, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Last Access Time"), Description("The date and time of the last access on this file system element"), 
         Category("Time"), PropertyOrder(80)]
        public DateTime LastAccessTime { get { return fileSystemInfo.LastAccessTime; } }

        [OLVColumn(DisplayIndex = 90, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Last Write Time"), Description("The date and time of the last write on this file system element"),
         Category("Time"), PropertyOrder(90)]
        public DateTime LastWriteTime { get { return fileSystemInfo.LastWriteTime; } }

        #endregion
        #region attributes

        [OLVColumn(DisplayIndex = 100, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Attributes"), Description("The attributes of this file system element"),
         Category("Attributes"), PropertyOrder(110)]
        public string Attributes { get
            {
                // Converting the flags enum gives the names joined by commas, e.g. "ReadOnly,
                // Archive".
                return Convert.ToString(fileSystemInfo.Attributes);
            }
        }
        
        #endregion
        #region utilities

        /// <summary>
        /// Set once in the constructor from the parent's level.
        /// </summary>
        [OLVColumn(DisplayIndex = 110, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Level"), Description("The level of this file system element"),
         Category("Utilities"), PropertyOrder(120)]
        public int Level { get; set; }

        /// <summary>
        /// Cleared in the constructor; holds the exception text when the full path couldn't be
        /// read.
        /// </summary>
        [OLVColumn(DisplayIndex = 120, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Message"), Description("Messages regarding this file system element, if any"),
         Category("Utilities"), PropertyOrder(130)]
        public string Message { get; set; }

        #endregion
        #region path_info

        [OLVColumn(DisplayIndex = 230, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Full Path"), Description("The file system element full path on disk"),
         Category("Path Information"), PropertyOrder(230)]
        public string FullPath { get; set; }

        /// <summary>
        /// Derived in the constructor: the full path with a mapped network drive replaced by its
        /// remote name.
        /// </summary>
        [OLVColumn(DisplayIndex = 235, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Context Independent Full Path"), Description("The file system element full path on disk, independent from context"),
         Category("Path Information"), PropertyOrder(235)]
        public string ContextIndependentFullPath { get; set; }

        /// <summary>
        /// Filled before FullPath is resolved, either from the parent entry or from the file
        /// system.
        /// </summary>
        [OLVColumn(DisplayIndex = 240, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         Browsable(true), ReadOnly(true), DisplayName("Parent Folder Full Path"), Description("The full path of file system element containing folder on disk"),
         Category("Path Information"), PropertyOrder(240)]
        public string ParentFolderFullPath { get; set; }

        #endregion
    }
}
