/*
 * Keeps at most one progress window, in a static field. Start closes any earlier one, shows a new
 * modeless window centred over the owner and pumps messages so it paints before the work goes on.
 * Abort stays disabled until SetAbortRoutine gives a callback. SetDetailLine does nothing when no
 * window is open.
 */
using System;
using System.Windows.Forms;

namespace FSUtilities.Components
{
    /// <summary>
    /// A small window shown over its owner while a long work goes on, with its progress and an Abort button
    /// </summary>
    public partial class WaitView : Form
    {
        private static WaitView Current = null;
        private Action AbortRoutine = null;

        public WaitView()
        {
            InitializeComponent();
        }

        public static void Start(Control owner, string title, string detail)
        {
            Stop();
            Current = new WaitView();
            Current.lblTitle.Text = title;
            Current.lblDetail.Text = detail;
            Current.cmdAbort.Enabled = false;
            Current.Show(owner.FindForm());
            Current.Left = owner.PointToScreen(owner.ClientRectangle.Location).X + (owner.Width - Current.Width) / 2;
            Current.Top = owner.PointToScreen(owner.ClientRectangle.Location).Y + (owner.Height - Current.Height) / 2;
            Application.DoEvents();
        }

        /// <summary>
        /// Must follow Start: Current is used without a null check.
        /// </summary>
        public static void SetAbortRoutine(Action AbortRoutine)
        {
            Current.AbortRoutine = AbortRoutine;
            Current.cmdAbort.Enabled = true;
        }

        public static void SetDetailLine(string line, int progress, int total)
        {
            if (Current == null)
                return;
            Current.lblDetail.Text = line;
            Current.pbProgress.Maximum = total;
            // The bar's Value is clamped to Maximum, so progress 12 of total 10 fills the bar
            // while the label still reads "12/10".
            Current.pbProgress.Value = Math.Min(progress, total);
            Current.lblProgress.Text = string.Format("{0}/{1}", progress, total);
        }

        public static void Stop()
        {
            if (Current != null)
                Current.Close();
            Current = null;
        }

        private void cmdAbort_Click(object sender, EventArgs e)
        {
            // Disabled first, so a second click cannot run the routine again.
            cmdAbort.Enabled = false;
            AbortRoutine();
        }
    }
}
