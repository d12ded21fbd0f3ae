/*
 * Represents a file. After the base constructor sets up paths and level, the entry hands itself to
 * its parent folder, which passes it up through every ancestor, so each one counts it and adds its
 * length.
 */
using BrightIdeasSoftware;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace FSUtilities.Objects
{
    public class FSFileEntry : FSBaseEntry
    {
        [Browsable(false)]
        public FileInfo fileInfo { get { return fileSystemInfo as FileInfo; } }

        public FSFileEntry(FileInfo FileInfo, FSFolderEntry ParentFolder) : base(FileInfo, ParentFolder)
        {
            if (this.ParentFolder != null)
                this.ParentFolder.CalculateChild(this);
            Signature = string.Empty;
        }

        /// <summary>
        /// Reads FileInfo.Length; this is the value CalculateChild adds to every ancestor's total.
        /// </summary>
        public override long SizeBytes { get { return fileInfo.Length; } }

        #region utilities

        [OLVColumn(DisplayIndex = 130, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left),
         ReadOnly(true), DisplayName("Signature"), Description("The signature of this file"),
         Category("Utilities"), PropertyOrder(120)]
        public string Signature { get; set; }

        #endregion
    }
}
