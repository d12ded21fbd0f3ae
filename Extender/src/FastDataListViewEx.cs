using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

using BrightIdeasSoftware;

namespace veldeVo
{
    /// <summary>
    /// Extends FastDataListView with an item-count setter that writes the virtual size directly,
    /// plus a ColumnsRebuilded notification and the shared filtering hooks.
    /// </summary>
    public class FastDataListViewEx : FastDataListView
    {
        public bool ServiceSetupCompleted = false;
        public bool IsColumnMenuActive = false;
        public object AdditionalTag { get; set; } //Can be used to pass any type of additional data
        public object TwinTag { get; set; } //Can be used to pass a reference to the twin DataListView

        public event EventHandler ColumnsRebuilded = null;

        /// <summary>
        /// LVM_SETITEMCOUNT sets the row count of a virtual list view, and LVSICF_NOSCROLL keeps
        /// the current scroll position while it does.
        /// </summary>
        private const int LVM_SETITEMCOUNT = 0x102F;
        private const int LVSICF_NOSCROLL = 2;

        //The ListView keeps the 'virtualListSize' as a private field: we access it via reflection.
        private static FieldInfo virtualListSizeFieldInfo;
        // This method simply allows us to send messages to the base Control
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, int lParam);
        private IntPtr SendMessage(int msg, int wparam, int lparam)
        {
            // HandleRef keeps this control alive for the duration of the native call. Reading
            // Handle creates the window handle if it does not exist yet.
            return SendMessage(new HandleRef(this, this.Handle), msg, wparam, lparam);
        }
        /// <summary>
        /// Get or set the number of items in the list view when it is in virtual mode.
        /// </summary>
        /// <remarks>
        /// Even in virtual mode, there can only be a maximum of 2,000,000,000 rows.
        /// </remarks>
        protected virtual new int VirtualListSize
        {
            get
            {
                return base.VirtualListSize;
            }
            set
            {
                // An unchanged or negative size returns early, so no reflection write or native
                // message is sent.
                if (value == VirtualListSize || value < 0)
                    return;

                // The FieldInfo is static, so it is looked up once on first use and shared by
                // every instance.
                if (virtualListSizeFieldInfo == null)
                {
                    virtualListSizeFieldInfo = typeof(ListView).GetField("virtualListSize", BindingFlags.Instance | BindingFlags.NonPublic);
                    System.Diagnostics.Debug.Assert(virtualListSizeFieldInfo != null);
                }
                // The private field is written directly instead of going through the base setter.
                // The native control is then told the new count only if its handle exists and it
                // is not in design mode.
                virtualListSizeFieldInfo.SetValue(this, value);

                // Tell the native control the new item count without scrolling
                if (this.IsHandleCreated && !base.DesignMode)
                    SendMessage(new HandleRef(this, this.Handle), LVM_SETITEMCOUNT, value, LVSICF_NOSCROLL);
            }
        }

        //When column filtering is active in DataListView the SelectionChanged Event is not raised (Is this a bug or a precise AND voluntary decision from the developers??)
        //For the sake of completeness we'll creare a public RaiseSelectionChanged() method that makes easier to invoke the event from outside.
        /// <summary>
        /// Makes easier to invoke the SelectionChanged Event from outside
        /// </summary>
        public void RaiseSelectionChanged()
        {
            OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Makes easier to invoke the Filter Event from outside
        /// </summary>
        public void RaiseFilter()
        {
            OnFilter(new FilterEventArgs(this.FilteredObjects));
        }

        /// <summary>
        /// Creates the Filtering Menu adding an option to open the Custom Dialog for filtering - veldeVo custom code added to OLV Original class
        /// </summary>
        /// <param name="strip">The ToolStripDropDown to which filtering menu commands should be added</param>
        /// <param name="columnIndex">The index of the column for which the menu should be created</param>
        public override ToolStripDropDown MakeFilteringMenu(ToolStripDropDown strip, int columnIndex)
        {
            ToolStripDropDown result = base.MakeFilteringMenu(strip, columnIndex);
            BrightIdeasSoftwareExtender.FilteringMenuIntegration(result, columnIndex, this);
            return result;
        }

        /// <summary>
        /// Handle the creation of the control, making sure that our secret 
        /// message pump goodies are installed - veldeVo custom code added to OLV Original class
        /// </summary>
        protected override void OnControlCreated()
        {
            BrightIdeasSoftwareExtender.OnControlCreated(this);
            base.OnControlCreated();
        }

        /// <summary>
        /// Remove all filters from all columns - veldeVo custom code added to OLV Original class
        /// </summary>
        public override void ResetColumnFiltering()
        {
            BrightIdeasSoftwareExtender.ResetColumnFiltering(this);
            base.ResetColumnFiltering();
        }

        /// <summary>
        /// Do everything that this list needs to create and setup its columns - veldeVo custom code added to OLV Original class
        /// </summary>
        public override void RebuildColumns()
        {
            // The timestamp is taken before the base rebuild runs.
            dtLast_RebuildColumns_Call = DateTime.Now;
            base.RebuildColumns();
            // Subscribers are notified only after the base rebuild has finished. With no
            // subscribers the event is null and nothing is raised.
            if (ColumnsRebuilded != null) ColumnsRebuilded(this, EventArgs.Empty);
        }
        private DateTime dtLast_RebuildColumns_Call = DateTime.MinValue;
    }

}
