/*
 * Describes one row of a signature grouping: a signature string, how many files share it, their
 * combined size and a suggestion message. The OLVColumn attributes turn the properties into
 * ObjectListView columns with a set order and width. The ReadOnly, DisplayName, Description and
 * Category attributes shape how the same properties appear in a property grid. Only Size is
 * computed; every other value is set from outside.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;

namespace FSUtilities.Objects
{
    /// <summary>
    /// Defines a group of files sharing the same signature
    /// </summary>
    public class FSSignatureEntry
    {
		public FSSignatureEntry()
		{}
		
		#region Columns
		
		[OLVColumn(DisplayIndex = 10, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(10), DisplayName("Signature"), Description("The signature of the files"), Category("Utilities")]
		public string Signature {get ; set;}
		
		[OLVColumn(DisplayIndex = 20, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(20), DisplayName("Quantity"), Description("The overall quantity of the files with this signature (probably duplicates if > 1, depending from signature type)"), Category("Signature Duplications")]
		public long Quantity {get ; set;}
		
		/// <summary>
		/// Recomputed on every read from SizeBytes through the shared FSBaseEntry.fsfpProvider and
		/// its "fs" format, so it has no setter and cannot drift from the byte count.
		/// </summary>
		[OLVColumn(DisplayIndex = 30, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(30), DisplayName("Size"), Description("The total size on disk, expressed as a human readable text"), Category("Disk usage")]
		public string Size {get {return String.Format(FSBaseEntry.fsfpProvider, "{0:fs}", this.SizeBytes);}}
		
		[OLVColumn(DisplayIndex = 40, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(40), DisplayName("Size in bytes"), Description("The total size on disk, expressed as number (in bytes)"), Category("Disk usage")]
		public long SizeBytes {get; set;}

		[OLVColumn(DisplayIndex = 50, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(50), DisplayName("Message"), Description("Suggestion"), Category("Utilities")]
		public string Message {get; set;}
		
		#endregion
    }
}
