/*
 * Copies an exception's type name, HRESULT and message, together with the full path of the scanned
 * entry where it happened, into one flat record, so that each error can be shown as a row. The
 * OLVColumn attributes set the list columns' order, width and alignment. PropertyOrder,
 * DisplayName, Description and Category set how the Properties grid shows the same members.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace FSUtilities.Objects
{
    /// <summary>
    /// An error met while scanning, with the file system element where it happened
    /// </summary>
    public class ExceptionWrapper
    {
        /// <summary>
        /// Reads Entry.FullPath once, so the record keeps the path the entry had at construction; a
        /// null Ex or Entry throws here.
        /// </summary>
        public ExceptionWrapper(Exception Ex, FSBaseEntry Entry)
        {
            Name = Ex.GetType().Name;
            HResult = Ex.HResult;
            Message = Ex.Message;
            FullPath = Entry.FullPath;
        }

        #region Columns

        /// <summary>
        /// DisplayIndex and PropertyOrder both step by ten, so list and grid show the columns in
        /// the same order.
        /// </summary>
        [OLVColumn(DisplayIndex = 10, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(10), DisplayName("Name"), Description("The kind of the error"), Category("Error")]
        public string Name { get; set; }

        [OLVColumn(DisplayIndex = 20, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(20), DisplayName("HRESULT"), Description("The HRESULT of the error"), Category("Error")]
        public int HResult { get; set; }

        /// <summary>
        /// Computed on each read from HResult; X8 prints the int's two's-complement bits, so
        /// HResult -2147024891 shows as "0x80070005".
        /// </summary>
        [OLVColumn(DisplayIndex = 30, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(30), DisplayName("HRESULT (hex)"), Description("The HRESULT of the error, in hexadecimal"), Category("Error")]
        public string HResultEx { get { return "0x" + HResult.ToString("X8"); } }

        [OLVColumn(DisplayIndex = 40, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(40), DisplayName("Message"), Description("The message of the error"), Category("Error")]
        public string Message { get; set; }

        [OLVColumn(DisplayIndex = 50, MinimumWidth = 60, IsVisible = true, TextAlign = HorizontalAlignment.Left), ReadOnly(true),
         PropertyOrder(50), DisplayName("Full Path"), Description("The file system element where the error happened"), Category("Path Information")]
        public string FullPath { get; set; }

        #endregion
    }
}
