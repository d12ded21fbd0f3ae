/*
 * Tests two rules of the model classes: how the shared format provider writes file sizes, and the
 * order in which an entry's type converter lists its properties.
 */
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using FSUtilities.Objects;
using Xunit;

namespace FSUtilities.Tests
{
    /// <summary>
    /// The rules of the model classes that the views rest on
    /// </summary>
    public class ObjectsTests
    {
        /// <summary>
        /// The cases show that the largest unit is TB, so 5 &lt;&lt; 50 bytes, which is 5120 ×
        /// 2^40, stays in TB. long.MinValue, which is -2^63, divided by 2^40 gives -8388608.
        /// </summary>
        [Theory]
        [InlineData(1023L, "1023 B")]
        [InlineData(1536L, "1.5 KB")]
        [InlineData(5L << 50, "5120 TB")]
        [InlineData(long.MinValue, "-8388608 TB")]
        public void FileSize_IsWrittenInTheLargestFittingUnit(long bytes, string expected)
        {
            // Fixes the decimal point and group separator so the expected strings hold on any
            // machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal(expected, string.Format(FSBaseEntry.fsfpProvider, "{0:fs}", bytes));
        }

        [Fact]
        public void FileSize_LeavesOtherFormatsAsUsual()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Formats other than "fs", and non-numeric arguments, must keep their usual output.
            // Here N0 adds a group separator.
            Assert.Equal("1,536 x", string.Format(FSBaseEntry.fsfpProvider, "{0:N0} {1}", 1536L, "x"));
        }

        [Fact]
        public void PropertySorter_GivesPropertiesInPropertyOrder()
        {
            string file = Path.GetTempFileName();
            try
            {
                FSFileEntry entry = new FSFileEntry(new FileInfo(file), null);
                string[] names = TypeDescriptor.GetConverter(entry).GetProperties(entry).Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
                // Only the first seven and last three names are checked, so the properties between
                // them may come in any order.
                Assert.Equal(new[] { "Name", "Extension", "NameLength", "ParentFolderLength", "TotalLength", "Size", "SizeBytes" }, names.Take(7));
                Assert.Equal(new[] { "FullPath", "ContextIndependentFullPath", "ParentFolderFullPath" }, names.Skip(names.Length - 3));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
