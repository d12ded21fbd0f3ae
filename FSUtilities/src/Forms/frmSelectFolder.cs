using System.IO;
using System.Windows.Forms;

namespace FSUtilities.Forms
{
    /// <summary>
    /// Asks where to make a new folder: the parent folder and the new folder's name
    /// </summary>
    public partial class frmSelectFolder : Form
    {
        public frmSelectFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Path.Combine joins the two boxes, e.g. parent /tmp and "Copy of a" give /tmp/Copy of a;
        /// a rooted name replaces the parent.
        /// </summary>
        public string NewFullPath
        {
            get { return Path.Combine(TargetParentFolderLocation.Text, NewFolderName.Text); }
        }
    }
}
