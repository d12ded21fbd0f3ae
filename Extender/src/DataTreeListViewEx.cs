using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using BrightIdeasSoftware;

namespace veldeVo
{
    /// <summary>
    /// Extends DataTreeListView with the same filtering-menu, control-creation and filter-reset
    /// hooks as FastDataListViewEx.
    /// </summary>
    public class DataTreeListViewEx : DataTreeListView
    {
        public bool IsColumnMenuActive = false;
        public object AdditionalTag { get; set; } //Can be used to pass any type of additional data
        public object TwinTag { get; set; } //Can be used to pass a reference to the twin DataListView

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
            // The event args carry the current FilteredObjects, so handlers see whatever filter
            // state is active at call time.
            OnFilter(new FilterEventArgs(this.FilteredObjects));
        }


        /// <summary>
        /// Creates the Filtering Menu adding an option to open the Custom Dialog for filtering - veldeVo custom code added to OLV Original class
        /// </summary>
        /// <param name="strip">The ToolStripDropDown to which filtering menu commands should be added</param>
        /// <param name="columnIndex">The index of the column for which the menu should be created</param>
        public override ToolStripDropDown MakeFilteringMenu(ToolStripDropDown strip, int columnIndex)
        {
            // The base menu is built first so the extender can add its entries to the finished
            // drop-down.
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
            // The extender hook runs before the base creation logic, not after it.
            BrightIdeasSoftwareExtender.OnControlCreated(this);
            base.OnControlCreated();
        }

        /// <summary>
        /// Remove all filters from all columns - veldeVo custom code added to OLV Original class
        /// </summary>
        public override void ResetColumnFiltering()
        {
            // The extender reset runs while the base column filters are still in place; the base
            // call then clears them.
            BrightIdeasSoftwareExtender.ResetColumnFiltering(this);
            base.ResetColumnFiltering();
        }
    }
}
