/*
 * Tests the column header's "Filtering" menu and its FilterDialog on the Files view of a scanned
 * temporary tree. The helpers reach each column's menu by its aspect name, fill the dialog through
 * OnDialogs, and wait until the dialog has closed. The tests then read the rows the view still
 * shows. Every test starts from the four files that ProgramTest creates (one.txt, two.bin,
 * three.txt, dup.txt), so each expected list is those names after the filter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using veldeVo;
using Xunit;

namespace FSUtilities.Tests
{
    /// <summary>
    /// The column header menu "Filtering" and its FilterDialog, on the Files view
    /// </summary>
    public class ColumnFilterTests : ProgramTest
    {
        /// <summary>
        /// Each test gets a fresh instance, so every test scans its own tree and starts on the
        /// Files tab.
        /// </summary>
        public ColumnFilterTests()
        {
            Start(Root);
            Select(Explorer.Files);
        }

        /// <summary>
        /// The items of the "Filtering" menu that the column's header offers
        /// </summary>
        private ToolStripItemCollection FilteringMenu(string aspectName, string filtering = "Filtering")
        {
            FastDataListViewEx list = (FastDataListViewEx)Explorer.Files.DataView;
            // The index is taken in Columns, the columns shown, not in AllColumns, because
            // MakeFilteringMenu receives the position of a shown column.
            int index = list.Columns.Cast<OLVColumn>().ToList().FindIndex(c => c.AspectName == aspectName);
            // The first item added to the strip is the submenu whose text is checked against the
            // language in use, and its drop-down items are returned.
            ToolStripMenuItem item = (ToolStripMenuItem)list.MakeFilteringMenu(new ContextMenuStrip(), index).Items[0];
            Assert.Equal(filtering, item.Text);
            return item.DropDownItems;
        }

        private void ClickMenu(string aspectName, string text)
        {
            FilteringMenu(aspectName).Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
            // Lets the click's work, such as opening a dialog or refiltering, run before the
            // caller goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Fills the FilterDialog of the column with one or two criteria and applies it
        /// </summary>
        private void Filter(string aspectName, string criteria1, string value1, bool caseSensitive = false,
            string andOr = null, string criteria2 = null, string value2 = null, params Action<Form>[] then)
        {
            // The dialog step is queued first, and any "then" steps follow for dialogs that open
            // later, such as a message box raised by Apply.
            OnDialogs(new Action<Form>[] { f =>
            {
                ComboBox cmb1 = Find<ComboBox>(f, "cmbCriteria1");
                cmb1.SelectedIndex = cmb1.FindStringExact(criteria1);
                Find<TextBox>(f, "txtValue1").Text = value1;
                Find<CheckBox>(f, "chkCaseSensitive1").Checked = caseSensitive;
                if (andOr != null)
                {
                    Find<RadioButton>(f, "radio" + andOr).Checked = true;
                    ComboBox cmb2 = Find<ComboBox>(f, "cmbCriteria2");
                    cmb2.SelectedIndex = cmb2.FindStringExact(criteria2);
                    Find<TextBox>(f, "txtValue2").Text = value2;
                }
                // The Apply click is posted, so this tick returns before Apply runs; a message box
                // that Apply opens is then met by a later tick as the next queued dialog.
                f.BeginInvoke(new MethodInvoker(Find<Button>(f, "cmdApply").PerformClick));
            } }.Concat(then).ToArray());
            // The menu text uses the column's display text, so SizeBytes is offered as "Size in
            // bytes".
            ClickMenu(aspectName, "Advanced filter on '" + Explorer.Files.DataView.AllColumns.Single(c => c.AspectName == aspectName).Text + "'...");
            WaitFor(() => !Application.OpenForms.OfType<FilterDialog>().Any());
        }

        [Fact]
        public void TextCriteria_OneOrTwoWithAndOr_CaseAsked()
        {
            // Begins With "T" without case matches two.bin and three.txt, in the order the view
            // shows them.
            Filter("Name", "Begins With", "T");
            Assert.Equal(new[] { "two.bin", "three.txt" }, Names(Explorer.Files));
            Assert.True(Explorer.Files.DataView.IsFiltering);

            ClickMenu("Name", "Remove advanced filter on 'Name'");
            // "o" is in one.txt and two.bin, but the AND drops two.bin for containing "bin".
            Filter("Name", "Contains", "o", andOr: "AND", criteria2: "Does Not Contain", value2: "bin");
            Assert.Equal(new[] { "one.txt" }, Names(Explorer.Files));

            ClickMenu("Name", "Remove advanced filter on 'Name'");
            // Without case, ".BIN" matches two.bin and "DUP.TXT" matches dup.txt, and OR keeps
            // both.
            Filter("Name", "Ends With", ".BIN", andOr: "OR", criteria2: "Equals", value2: "DUP.TXT");
            Assert.Equal(new[] { "two.bin", "dup.txt" }, Names(Explorer.Files));

            ClickMenu("Name", "Remove advanced filter on 'Name'");
            // With case, no name is exactly "ONE.TXT", so all 4 rows stay. Without case, one.txt
            // is removed, leaving 3.
            Filter("Name", "Does Not Equal", "ONE.TXT", caseSensitive: true);
            Assert.Equal(4, Explorer.Files.DataView.GetItemCount());
            Filter("Name", "Does Not Equal", "ONE.TXT");
            Assert.Equal(new[] { "two.bin", "three.txt", "dup.txt" }, Names(Explorer.Files));

            ClickMenu("Name", "Clear All Filters");
            Assert.Equal(4, Explorer.Files.DataView.GetItemCount());
            Assert.Empty(Unexpected);
        }

        [Fact]
        public void NumberCriteria_CompareValues_BadNumberIsRefused()
        {
            // Only two.bin, at 1536 bytes, is above 100; the text files hold 6 bytes each.
            Filter("SizeBytes", "Greater Than", "100");
            Assert.Equal(new[] { "two.bin" }, Names(Explorer.Files));

            ClickMenu("SizeBytes", "Remove advanced filter on 'Size in bytes'");
            string message = null;
            // "six" is not a number: Apply shows a message box, which the extra step reads and
            // dismisses. The step then closes the still open dialog so that Filter's wait can end.
            Filter("SizeBytes", "Equals", "six", then: f =>
            {
                message = MessageOf(f);
                Press("OK")(f);
                Application.OpenForms.OfType<FilterDialog>().Single().BeginInvoke(new MethodInvoker(Application.OpenForms.OfType<FilterDialog>().Single().Close));
            });
            Assert.EndsWith("Please check the value you entered...", message);
            // The refused value leaves no filter, so all 4 rows remain.
            Assert.Equal(4, Explorer.Files.DataView.GetItemCount());
        }

        [Fact]
        public void Menu_IsTranslated_AndOnlyClearsWhereNoCriteriaFit()
        {
            // A CreationTime column gets no advanced filter items, only the clear item.
            Assert.Equal(new[] { "Clear All Filters" }, FilteringMenu("CreationTime").Cast<ToolStripItem>().Select(i => i.Text));

            // The language is static, so it is set back in finally and later tests still see
            // English texts.
            BrightIdeasSoftwareExtender.SelectedLanguage = BrightIdeasSoftwareExtender.Languages.ITA;
            try
            {
                Assert.Equal(new[] { "Filtro avanzato su 'Name'...", "Rimuovi filtro avanzato da 'Name'", "Rimuovi tutti i filtri" },
                    FilteringMenu("Name", "Filtra risultati").Cast<ToolStripItem>().Select(i => i.Text));
                string title = null;
                // The dialog's title is read and the dialog is closed at once, so no filter is
                // applied.
                OnDialogs(f => { title = f.Text; f.Close(); });
                FilteringMenu("Name", "Filtra risultati")[0].PerformClick();
                Assert.Equal("Filtro su 'Name'", title);
            }
            finally
            {
                BrightIdeasSoftwareExtender.SelectedLanguage = BrightIdeasSoftwareExtender.Languages.ENG;
            }
        }
    }
}
