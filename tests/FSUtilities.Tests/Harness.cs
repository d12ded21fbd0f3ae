/*
 * Base for tests that run the whole program. It builds a small folder tree in a unique temporary
 * folder, starts the program on it, and drives it as a user would. Much of this pumps Windows
 * messages while waiting for a condition or time to pass. OnDialogs uses a WinForms timer, which
 * ticks on the UI thread, to answer modal dialogs in turn as they open. Rows and Names read back
 * what a view shows. Dispose disposes the timer and the window, then removes the tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FSUtilities;
using FSUtilities.Components;
using FSUtilities.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FSUtilities.Tests
{
    /// <summary>
    /// Starts the program on a folder tree made for each test, as its command line does, and drives it as a user would
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// A new Guid per instance gives each test its own tree. The "N" format leaves out dashes.
        /// </summary>
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "fsu-" + Guid.NewGuid().ToString("N"));
        protected frmExplorer Explorer;
        private readonly List<string> unexpected = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, also inside the message loop of a modal dialog,
        /// which is how OnDialogs reaches dialogs that block the test's call.
        /// </summary>
        private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
        private EventHandler dialogHandler;

        protected ProgramTest()
        {
            // The tree holds Root/a/b/c and Root/d. The files are a/one.txt, a/b/two.bin,
            // d/three.txt and dup.txt. Each text file holds 6 bytes and two.bin holds 1536, which
            // is where the sizes and counts the tests expect come from.
            Directory.CreateDirectory(Path.Combine(Root, "a", "b", "c"));
            Directory.CreateDirectory(Path.Combine(Root, "d"));
            File.WriteAllText(Path.Combine(Root, "a", "one.txt"), "hello\n");
            File.WriteAllBytes(Path.Combine(Root, "a", "b", "two.bin"), new byte[1536]);
            File.WriteAllText(Path.Combine(Root, "d", "three.txt"), "hello\n");
            File.WriteAllText(Path.Combine(Root, "dup.txt"), "hello\n");
        }

        public void Dispose()
        {
            dialogTimer.Dispose();
            if (Explorer != null)
                Explorer.Dispose();
            // The tree is removed by an external rm process, and Dispose waits for it to finish.
            System.Diagnostics.Process.Start("rm", "-rf " + Root).WaitForExit();
        }

        protected string P(params string[] parts)
        {
            return Path.Combine(new[] { Root }.Concat(parts).ToArray());
        }

        /// <summary>
        /// Starts the program with these command line arguments and waits for the log line of the scan
        /// </summary>
        protected void Start(params string[] args)
        {
            // The constructor alone sets the static Explorer and Scanner, as the command line
            // would.
            new FSUtilities_ApplicationContext(args);
            Explorer = FSUtilities_ApplicationContext.Explorer;
            Explorer.Show();
            // Only a start with folders scans and logs, so a start without arguments does not
            // wait.
            if (args.Length > 0)
                WaitForLogLines(1);
        }

        protected void WaitForLogLines(int count)
        {
            // Blank lines, such as a trailing newline, are not counted.
            WaitFor(() => Explorer.Log.Lines.Count(l => l.Length > 0) >= count);
        }

        protected static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            // Messages are pumped every 10 ms until the condition holds, failing after the
            // timeout. The last DoEvents handles what the final change posted.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        protected static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Time is passed through WaitFor, so messages keep being pumped while waiting.
            WaitFor(() => DateTime.Now > end);
        }

        protected static List<object> Rows(UniversalView view)
        {
            // Only the items shown are read, in display order, so filtered rows are not included.
            return Enumerable.Range(0, view.DataView.GetItemCount()).Select(i => ((BrightIdeasSoftware.OLVListItem)view.DataView.Items[i]).RowObject).ToList();
        }

        protected static List<string> Names(UniversalView view)
        {
            // Any row model with a string Name property works, so files, folders and signatures
            // all qualify.
            return Rows(view).Select(r => (string)r.GetType().GetProperty("Name").GetValue(r)).ToList();
        }

        /// <summary>
        /// Brings the view's tab to the front and selects the rows with these names
        /// </summary>
        protected static void Select(UniversalView view, params string[] names)
        {
            // Every TabPage up the parent chain is selected, so a view inside nested tabs is
            // brought to the front.
            for (Control c = view; c != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Application.DoEvents();
            view.DataView.SelectedIndices.Clear();
            foreach (string name in names)
                view.DataView.SelectedIndices.Add(Names(view).IndexOf(name));
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the view's context menu, as a right-click does, and clicks the item with this text (path of sub-menus)
        /// </summary>
        protected void Menu(UniversalView view, params string[] path)
        {
            ContextMenuStrip menu = view.DataView.ContextMenuStrip;
            // Showing the strip first lets the menu open as on a right-click before its items are
            // searched.
            menu.Show(view.DataView, 5, 5);
            ToolStripItemCollection items = menu.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                // A hidden or disabled item fails here with a TrueException, which one test
                // expects.
                Assert.True(item.Available && item.Enabled, text + " is not available");
                items = item.DropDownItems;
            }
            // The menu is closed before the last item is clicked, so a dialog that the click opens
            // does not run under an open menu.
            menu.Close();
            item.PerformClick();
            Application.DoEvents();
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants, and Single fails unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Handles, in order, each modal dialog that opens from now on; any other dialog is closed and reported by Unexpected
        /// </summary>
        protected void OnDialogs(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>();
            // Only the latest call's queue answers; steps left over from an earlier call are
            // dropped.
            dialogTimer.Tick -= dialogHandler;
            dialogHandler = (s, e) =>
            {
                // The last form opened that is modal, visible and not yet handled is picked, so a
                // message box above a dialog is reached first. "seen" keeps a form that stays open
                // across ticks from being handled twice.
                Form dialog = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (dialog == null)
                    return;
                seen.Add(dialog);
                if (queue.Count > 0)
                    queue.Dequeue()(dialog);
                else
                {
                    // A dialog with no step left is recorded and closed so the test does not hang;
                    // tests can assert Unexpected is empty.
                    unexpected.Add(dialog.Text + ": " + MessageOf(dialog));
                    dialog.Close();
                }
            };
            dialogTimer.Tick += dialogHandler;
            dialogTimer.Start();
        }

        protected List<string> Unexpected { get { return unexpected; } }

        protected static Action<Form> Press(string button, Action<string> message = null)
        {
            return f =>
            {
                message?.Invoke(MessageOf(f));
                // Only direct children of the form are searched, and exactly one button must bear
                // the text.
                f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
            };
        }

        /// <summary>
        /// The text of a message box (Mono keeps it in a private field)
        /// </summary>
        protected static string MessageOf(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // Any other form falls back to its title.
            return fi == null ? f.Text : (string)fi.GetValue(f);
        }
    }
}
