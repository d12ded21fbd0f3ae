/*
 * Formats a long byte count under the "fs" format by dividing by 1024 until it falls below 1024 or
 * reaches TB. Any other format or argument type gets ordinary formatting.
 */
using System;

namespace FSUtilities.Objects
{
    /// <summary>
    /// Formats a byte count as "{0:fs}" in human readable form (B, KB, MB, GB, TB)
    /// </summary>
    public class FileSizeFormatProvider : IFormatProvider, ICustomFormatter
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB" };

        public object GetFormat(Type formatType)
        {
            // Handing back this for ICustomFormatter is what makes string.Format route each item
            // to Format.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (format != "fs" || !(arg is long))
                return arg is IFormattable ? ((IFormattable)arg).ToString(format, null) : Convert.ToString(arg);

            decimal size = (long)arg;
            int unit = 0;
            // Stops at TB, so 2048 TB stays "2048 TB"; 1536 gives "1.5 KB".
            while (Math.Abs(size) >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return string.Format("{0:0.#} {1}", size, Units[unit]);
        }
    }
}
