/*
 * Holds aggregates for a multiple selection, shown as read-only rows in an ObjectListView and a
 * property grid: a count, sums of sizes and quantities, and minimum/maximum pairs for size,
 * creation and write times, level and path length. The constructor seeds every minimum with the
 * largest value of its type and every maximum with the smallest. A running comparison over the
 * items then replaces each seed with the first item's value. The sums and the count have no seed
 * and start at zero. The text fields are plain settable strings, not derived from the byte fields,
 * so whoever sets the byte values also has to set the matching text.
 */
using System;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;

namespace FSUtilities.Objects
{
    /// <summary>
    /// Defines the sums, minimums and maximums of a multiple selection
    /// </summary>
    public class MultiSelectionWrapper
    {
		/// <summary>
		/// Gives each min/max field a starting value that any real value beats in its comparison.
		/// If nothing is ever compared into them, the fields keep these seeds, so an empty
		/// selection shows minimums larger than its maximums.
		/// </summary>
		public MultiSelectionWrapper()
		{
			// For example, a first item with level 3 gives min(long.MaxValue, 3) = 3, and a second
			// with level 1 lowers it to 1. Starting from the default 0 instead would leave
			// LevelMinimum at 0 for any selection of positive levels.
			LevelMinimum = SizeBytesMinimum = TotalLengthMinimum = long.MaxValue;
			// Mirror of the line above: long.MinValue is below any real size, level or length, so
			// the first item raises each maximum to its own value.
			LevelMaximum = SizeBytesMaximum = TotalLengthMaximum = long.MinValue;

			// DateTime.MaxValue plays the same role for the time minimums; the chained assignment
			// writes one value to all three properties.
			LastWriteTimeMinimum =
                RealLastWriteTimeMinimum =
                    CreationTimeMinimum = DateTime.MaxValue;

			// DateTime.MinValue is the earliest representable time, so any item's time raises each
			// of the three maximums on the first comparison.
			LastWriteTimeMaximum =
                RealLastWriteTimeMaximum =
                    CreationTimeMaximum = DateTime.MinValue;
		}

		#region Columns
		/// <summary>
		/// Starts at zero; unlike the min/max fields it has no seed, so it can be read directly
		/// even for an empty selection.
		/// </summary>
		[OLVColumn(DisplayIndex = 5, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(5), DisplayName("Selection counter"), Description("How many item in the selection"), Category("Selection counter")]
		public long SelectionCount {get ; set;}

		/// <summary>
		/// Set independently of SumSizeBytes, unlike FSSignatureEntry.Size, which is computed; the
		/// two agree only if both are written from the same total.
		/// </summary>
		[OLVColumn(DisplayIndex = 10, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(10), DisplayName("Sum of size"), Description("The sum of sizes of selected filesystems objects, expressed a human readable format"), Category("Disk usage sums")]
		public string SumSize {get; set;}
		
		[OLVColumn(DisplayIndex = 20, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(20), DisplayName("Sum of size in bytes"), Description("The sum of sizes of selected filesystems objects, expressed in bytes"), Category("Disk usage sums")]
		public long SumSizeBytes {get; set;}

		[OLVColumn(DisplayIndex = 30, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(30), DisplayName("Sum of Files QTY"), Description("The sum of sizes of files quantity (for folders only)"), Category("Disk usage sums")]
		public long SumFilesQTY {get; set;}
		
		[OLVColumn(DisplayIndex = 40, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(40), DisplayName("Sum of Folders QTY"), Description("The sum of sizes of folders quantity (for folders only)"), Category("Disk usage sums")]
		public long SumFoldersQTY {get; set;}
		
		[OLVColumn(DisplayIndex = 50, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(50), DisplayName("Sum of Overall Files QTY"), Description("The sum of sizes of overall files quantity (for folders only)"), Category("Disk usage sums")]
		public long SumOverallFilesQTY {get; set;}
		
		[OLVColumn(DisplayIndex = 60, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(60), DisplayName("Sum of Overall Folders QTY"), Description("The sum of sizes of overall folders quantity (for folders only)"), Category("Disk usage sums")]
		public long SumOverallFoldersQTY {get; set;}
		
		[OLVColumn(DisplayIndex = 70, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(70), DisplayName("Size Minimum"), Description("The minimum size in selection, expressed a human readable format"), Category("Minimum and Maximum")]
		public string SizeMinimum {get; set;}
		
		[OLVColumn(DisplayIndex = 80, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(80), DisplayName("Size bytes Minimum"), Description("The minimum size in selection, expressed in bytes"), Category("Minimum and Maximum")]
		public long SizeBytesMinimum {get; set;}

		[OLVColumn(DisplayIndex = 90, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(90), DisplayName("Size Maximum"), Description("The maximum size in selection, expressed a human readable format"), Category("Minimum and Maximum")]
		public string SizeMaximum {get; set;}
		
		[OLVColumn(DisplayIndex = 100, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(100), DisplayName("Size bytes Maximum"), Description("The maximum size in selection, expressed in bytes"), Category("Minimum and Maximum")]
		public long SizeBytesMaximum {get; set;}
		
		[OLVColumn(DisplayIndex = 110, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(110), DisplayName("Creation time Minimum"), Description("The minimum creation time in selection"), Category("Minimum and Maximum")]
		public DateTime CreationTimeMinimum {get; set;}

		[OLVColumn(DisplayIndex = 120, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(120), DisplayName("Creation time Maximum"), Description("The maximum creation time in selection"), Category("Minimum and Maximum")]
		public DateTime CreationTimeMaximum {get; set;}
		
		[OLVColumn(DisplayIndex = 130, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(130), DisplayName("Last write time Minimum"), Description("The minimum last write time in selection"), Category("Minimum and Maximum")]
		public DateTime LastWriteTimeMinimum {get; set;}
		
		[OLVColumn(DisplayIndex = 140, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(140), DisplayName("Last write time Maximum"), Description("The maximum last write time in selection"), Category("Minimum and Maximum")]
		public DateTime LastWriteTimeMaximum {get; set;}

		/// <summary>
		/// This pair is seeded with the other time fields at construction, so it holds the DateTime
		/// extremes until a value is set.
		/// </summary>
		[OLVColumn(DisplayIndex = 150, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(150), DisplayName("Real last write time Minimum"), Description("The minimum real last write time in selection (for folders only)"), Category("Minimum and Maximum")]
		public DateTime RealLastWriteTimeMinimum {get; set;}
		
		[OLVColumn(DisplayIndex = 160, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(160), DisplayName("Real last write time Maximum"), Description("The maximum real last write time in selection (for folders only)"), Category("Minimum and Maximum")]
		public DateTime RealLastWriteTimeMaximum {get; set;}
		
		/// <summary>
		/// Level and total path length are kept as long, so their seeds are the long extremes
		/// rather than int ones.
		/// </summary>
		[OLVColumn(DisplayIndex = 170, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(170), DisplayName("Level Minimum"), Description("The minimum level in selection"), Category("Minimum and Maximum")]
		public long LevelMinimum {get; set;}

		[OLVColumn(DisplayIndex = 180, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(180), DisplayName("Level Maximum"), Description("The maximum level in selection"), Category("Minimum and Maximum")]
		public long LevelMaximum {get; set;}
		
		[OLVColumn(DisplayIndex = 190, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(190), DisplayName("Total Length Minimum"), Description("The minimum total length of full path in selection"), Category("Minimum and Maximum")]
		public long TotalLengthMinimum {get; set;}

		[OLVColumn(DisplayIndex = 200, MinimumWidth = 60, IsVisible=true, TextAlign=HorizontalAlignment.Left), ReadOnly(true), PropertyOrder(200), DisplayName("Total Length Maximum"), Description("The maximum total length of full path in selection"), Category("Minimum and Maximum")]
		public long TotalLengthMaximum {get; set;}
		#endregion
    }
}
