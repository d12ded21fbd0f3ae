/*
 * Plain row object for a per-extension summary: it stores an extension, a file count and a total
 * size, with no logic of its own, so each value must be assigned from outside. Unlike FSBaseEntry,
 * Size here is stored text rather than being computed from SizeBytes, so the two agree only when
 * both are set together.
 */
using BrightIdeasSoftware;
using System.ComponentModel;
using System.Windows.Forms;

namespace FSUtilities.Objects
{
    public class FSFileTypeEntry
    {
        public FSFileTypeEntry() { }

        #region path_info

        [OLVColumn(DisplayIndex = 10, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(10), DisplayName("Extension"), Description("The extension of the files"), Category("Type")]
        public string Extension { get; set; }

        #endregion
        #region disk_usage

        /// <summary>
        /// Count of files sharing this extension.
        /// </summary>
        [OLVColumn(DisplayIndex = 20, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(20), DisplayName("Quantity"), Description("The overall quantity of the files of this type"), Category("Disk usage")]
        public long Quantity { get; set; }

        [OLVColumn(DisplayIndex = 30, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(30), DisplayName("Size"), Description("The total size on disk, expressed as a human readable text"), Category("Disk usage")]
        public string Size { get; set; }

        [OLVColumn(DisplayIndex = 40, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(40), DisplayName("Size in bytes"), Description("The total size on disk, expressed as number (in bytes)"), Category("Disk usage")]
        public long SizeBytes { get; set; }

        #endregion
    }
}
