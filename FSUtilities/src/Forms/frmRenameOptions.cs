using System.Windows.Forms;

namespace FSUtilities.Forms
{
    /// <summary>
    /// Asks the text to find in the selected file names and the text that replaces it
    /// </summary>
    public partial class frmRenameOptions : Form
    {
        /// <summary>
        /// The caller reads both text boxes once the dialog closes with OK.
        /// </summary>
        public frmRenameOptions()
        {
            InitializeComponent();
        }
    }
}
