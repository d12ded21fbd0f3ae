/*
 * Shows a small popup where the user builds a filter of one or two conditions for one
 * ObjectListView column, then applies it to the list that owns the column. The constructor fills
 * both criteria combo boxes with DynamicModelFilter entries. Their comparison delegates depend on
 * the DataType found in the column's Tag: text matching with optional case sensitivity for
 * strings, and relational operators for other types. When the dialog is shown, any CompositeFilter
 * already on the column is read back into the controls. Apply converts the typed text to the
 * column's data type, wraps the conditions in an all- or any-composite, stores it on the column
 * and asks the list to refilter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace veldeVo
{
	public class FilterDialog : Form
	{
		private ComboBox cmbCriteria1;
		private TextBox txtValue1;
		private RadioButton radioAND;
		private RadioButton radioOR;
		private TextBox txtValue2;
		private ComboBox cmbCriteria2;
		private Button cmdApply;
		private CheckBox chkCaseSensitive1;
		private CheckBox chkCaseSensitive2;

        /// <summary>
        /// The column being filtered; it is set once in the constructor and read by every handler,
        /// including SupportStructure and TreeOrList.
        /// </summary>
        OLVColumn Column = null;

		private IContainer components = null;

		public FilterDialog(OLVColumn Column)
		{
			InitializeComponent();
			this.Column = Column;
			this.Text = BrightIdeasSoftwareExtender.T("Filter on '") + Column.Text + "'";
			// Both combo boxes show each filter's HumanReadableDescription, and FilterDialog_Shown
			// matches that same text with FindStringExact to reselect a saved filter.
			cmbCriteria1.DisplayMember = cmbCriteria2.DisplayMember = "HumanReadableDescription";
            // SupportStructure is the column's Tag used as dynamic. Its DataType decides which set
            // of operators is offered here and what type cmdApply_Click converts the entered text
            // to.
            if (SupportStructure.DataType == typeof(string)) {
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Contains"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               // When the case-sensitive box is unchecked,
					                               // HighPrecisionRequested is false and both sides are
					                               // upper-cased first, so "abc" contains "B" is true;
					                               // when it is checked, the raw strings are compared
					                               // and the same test is false.
					                               return !HighPrecisionRequested
						                               ? Convert.ToString(ActualValue).ToUpper().Contains(FilteredValue.ToUpper())
						                               : Convert.ToString(ActualValue).Contains(FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Does Not Contain"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return !HighPrecisionRequested
						                               ? !Convert.ToString(ActualValue).ToUpper().Contains(FilteredValue.ToUpper())
						                               : !Convert.ToString(ActualValue).Contains(FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Begins With"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return !HighPrecisionRequested
						                               ? Convert.ToString(ActualValue).ToUpper().StartsWith(FilteredValue.ToUpper())
						                               : Convert.ToString(ActualValue).StartsWith(FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Ends With"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return !HighPrecisionRequested
						                               ? Convert.ToString(ActualValue).ToUpper().EndsWith(FilteredValue.ToUpper())
						                               : Convert.ToString(ActualValue).EndsWith(FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Equals"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return !HighPrecisionRequested
						                               ? Convert.ToString(ActualValue).ToUpper() == FilteredValue.ToUpper()
						                               : Convert.ToString(ActualValue) == FilteredValue;
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Does Not Equal"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return !HighPrecisionRequested
						                               ? Convert.ToString(ActualValue).ToUpper() != FilteredValue.ToUpper()
						                               : Convert.ToString(ActualValue) != FilteredValue;
				                               }));
			} else {
				// Case does not apply to non-string values, so both check boxes are hidden. These
				// delegates ignore HighPrecisionRequested.
				chkCaseSensitive1.Visible = chkCaseSensitive2.Visible = false;
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Greater Than Or Equal To"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               // The operands are bound at runtime, so this works
					                               // for any type that has the operator, for example
					                               // int 5 >= 3 is true. ActualValue must be comparable
					                               // with the converted FilteredValue.
					                               return (ActualValue >= FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Less Than Or Equal To"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return (ActualValue <= FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Greater Than"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return (ActualValue > FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Less Than"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return (ActualValue < FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Equals"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return (ActualValue == FilteredValue);
				                               }));
				LoadDMF(new DynamicModelFilter(BrightIdeasSoftwareExtender.T("Does Not Equal"), Column.AspectName,
                                               delegate (dynamic ActualValue, dynamic FilteredValue, bool HighPrecisionRequested)
				                               {
					                               return (ActualValue != FilteredValue);
				                               }));
			}
		}

		/// <summary>
		/// Returns the column's Tag as dynamic, or null when no column is set.
		/// </summary>
		dynamic SupportStructure
		{
			get
			{
                if (Column == null)
                    return null;
                else
                    return Column.Tag;
			}
		}

		/// <summary>
		/// Returns the column's owning list cast to VirtualObjectListView, or null when there is no
		/// column or the list is some other kind.
		/// </summary>
		VirtualObjectListView TreeOrList
		{
			get
			{
                if (Column == null)
					return null;
				else
					return Column.ListView as VirtualObjectListView;
			}
		}

		/// <summary>
		/// Adds the filter to the first combo box and a Clone of it to the second. The second
		/// condition's value and flag are therefore set on a separate object, and both lists hold
		/// the same descriptions at the same indexes.
		/// </summary>
		void LoadDMF(DynamicModelFilter dmf)
		{
			cmbCriteria1.Items.Add(dmf);
			cmbCriteria2.Items.Add(dmf.Clone());
		}

		/// <summary>
		/// The designer captions are set by InitializeComponent before Load fires, and are
		/// translated through BrightIdeasSoftwareExtender.T here.
		/// </summary>
		void FilterDialog_Load(object sender, EventArgs e)
		{
			radioAND.Text = BrightIdeasSoftwareExtender.T(radioAND.Text);
			radioOR.Text = BrightIdeasSoftwareExtender.T(radioOR.Text);
			chkCaseSensitive1.Text = BrightIdeasSoftwareExtender.T(chkCaseSensitive1.Text);
			chkCaseSensitive2.Text = BrightIdeasSoftwareExtender.T(chkCaseSensitive2.Text);
			cmdApply.Text = BrightIdeasSoftwareExtender.T(cmdApply.Text);
			// show it where the mouse is
			this.Left = Cursor.Position.X + 25;
			// Puts the window 25 pixels right of and 10 pixels above the pointer.
			this.Top = Cursor.Position.Y - 10;
		}

		/// <summary>
		/// Starts with the second condition disabled and the first criterion at index 0, then
		/// overwrites these from an existing CompositeFilter on the column, if there is one.
		/// </summary>
		void FilterDialog_Shown(object sender, EventArgs e)
		{
			cmbCriteria2.Enabled = txtValue2.Enabled = false;
			cmbCriteria1.SelectedIndex = 0;
			// if the Column already has a DynamicModelFilter,
			// show it to the user
			CompositeFilter cf = Column.ValueBasedFilter as CompositeFilter;
			if (cf != null) {
				if (cf.Filters.Count > 0) {
					DynamicModelFilter Filter1 = cf.Filters[0] as DynamicModelFilter;
					// Reselects by description text; FindStringExact returns -1 when nothing
					// matches, which leaves no item selected.
					cmbCriteria1.SelectedIndex = cmbCriteria1.FindStringExact(Filter1.HumanReadableDescription);
					txtValue1.Text = Convert.ToString(Filter1.PropertyFilteredValue);
					chkCaseSensitive1.Checked = Filter1.HighPrecisionFlag;
					if (cf.Filters.Count > 1) {
						// The radio state comes from the composite's type, and checking either
						// radio also raises AND_OR_CheckedChanged.
						radioAND.Checked = cf is CompositeAllFilter;
						radioOR.Checked = cf is CompositeAnyFilter;
						cmbCriteria2.Enabled = txtValue2.Enabled = true;
						DynamicModelFilter Filter2 = cf.Filters[1] as DynamicModelFilter;
						cmbCriteria2.SelectedIndex = cmbCriteria2.FindStringExact(Filter2.HumanReadableDescription);
						txtValue2.Text = Convert.ToString(Filter2.PropertyFilteredValue);
						chkCaseSensitive2.Checked = Filter2.HighPrecisionFlag;
					}
				}
			}
			txtValue1.SelectAll();
			txtValue1.Focus();
		}
		
		/// <summary>
		/// Checking either radio enables the second condition. If no second criterion is selected
		/// yet, index 1 is picked, the second entry, for example "Does Not Contain" for strings.
		/// </summary>
		void AND_OR_CheckedChanged(object sender, EventArgs e)
		{
			cmbCriteria2.Enabled = txtValue2.Enabled = true;
			if (cmbCriteria2.SelectedIndex < 0)
				cmbCriteria2.SelectedIndex = 1;
		}
		
		/// <summary>
		/// Whenever the second criterion changes, focus moves to the second value box with its text
		/// selected for overtyping.
		/// </summary>
		void cmbCriteria2_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtValue2.SelectAll();
			txtValue2.Focus();
		}
		
		/// <summary>
		/// Builds the filter list from the controls and installs it on the column. If either value
		/// fails to convert, a message is shown, the offending box gets focus, and the method
		/// returns without touching the column.
		/// </summary>
		void cmdApply_Click(object sender, EventArgs e)
		{
			List<IModelFilter> filters = new List<IModelFilter>();
			DynamicModelFilter df1 = cmbCriteria1.SelectedItem as DynamicModelFilter;
			try {
				// Convert.ChangeType turns the text into DataType; for an Int32 column "42"
				// becomes 42, while "abc" throws and is caught below.
				df1.PropertyFilteredValue = Convert.ChangeType(txtValue1.Text, SupportStructure.DataType);
				df1.HighPrecisionFlag = chkCaseSensitive1.Checked;
			} catch (Exception Ex) {
				txtValue1.SelectAll();
				txtValue1.Focus();
				MessageBox.Show(Ex.Message + Environment.NewLine + BrightIdeasSoftwareExtender.T("Please check the value you entered..."), BrightIdeasSoftwareExtender.T("Error..."), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			filters.Add(df1);
			// The second condition is used only once AND or OR is checked. Neither radio is
			// checked at first unless a saved filter with two conditions was loaded.
			if (radioAND.Checked || radioOR.Checked) {
				DynamicModelFilter df2 = cmbCriteria2.SelectedItem as DynamicModelFilter;
				try {
					df2.PropertyFilteredValue = Convert.ChangeType(txtValue2.Text, SupportStructure.DataType);
					df2.HighPrecisionFlag = chkCaseSensitive2.Checked;
				} catch (Exception Ex) {
					txtValue2.SelectAll();
					txtValue2.Focus();
					MessageBox.Show(Ex.Message + Environment.NewLine + BrightIdeasSoftwareExtender.T("Please check the value you entered..."), BrightIdeasSoftwareExtender.T("Error..."), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				filters.Add(df2);
			}
			CompositeFilter cf = null;
			// CompositeAnyFilter is chosen whenever AND is not checked, including the case with a
			// single condition.
			if (radioAND.Checked)
				cf = new CompositeAllFilter(filters);
			else
				cf = new CompositeAnyFilter(filters);
            if (filters.Count > 0) {
                // The new composite replaces any earlier filter on the column, and
                // UpdateColumnFiltering then reapplies filtering on the owning list.
                Column.ValueBasedFilter = cf;
                Column.ValuesChosenForFiltering.Add("");
            } else {
                Column.ValueBasedFilter = null;
                Column.ValuesChosenForFiltering.Clear();
            }
			TreeOrList.UpdateColumnFiltering();
			Close();
		}
		
		/// <summary>
		/// Shared by both value boxes. Pressing Enter takes the same path as clicking Apply,
		/// including the conversion error messages.
		/// </summary>
		void TXT_KeyDown(object sender, KeyEventArgs e)
		{
			// close dialog and apply changes with Enter
			if (e.KeyCode == Keys.Return)
				cmdApply.PerformClick();
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only on an explicit dispose, not during
			// finalization.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the controls and wires the Load, Shown, KeyDown, CheckedChanged,
		/// SelectedIndexChanged and Click handlers. The captions set here are the untranslated text
		/// that FilterDialog_Load passes through T.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbCriteria1 = new ComboBox();
			this.txtValue1 = new TextBox();
			this.radioAND = new RadioButton();
			this.radioOR = new RadioButton();
			this.txtValue2 = new TextBox();
			this.cmbCriteria2 = new ComboBox();
			this.cmdApply = new Button();
			this.chkCaseSensitive1 = new CheckBox();
			this.chkCaseSensitive2 = new CheckBox();
			this.SuspendLayout();
			// 
			// cmbCriteria1
			// 
			this.cmbCriteria1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCriteria1.FormattingEnabled = true;
			this.cmbCriteria1.Location = new Point(12, 12);
			this.cmbCriteria1.Name = "cmbCriteria1";
			this.cmbCriteria1.Size = new Size(201, 21);
			this.cmbCriteria1.TabIndex = 0;
			// 
			// txtValue1
			// 
			this.txtValue1.Location = new Point(221, 13);
			this.txtValue1.Name = "txtValue1";
			this.txtValue1.Size = new Size(201, 20);
			this.txtValue1.TabIndex = 1;
			this.txtValue1.KeyDown += new KeyEventHandler(this.TXT_KeyDown);
			// 
			// radioAND
			// 
			this.radioAND.AutoSize = true;
			this.radioAND.Location = new Point(12, 48);
			this.radioAND.Name = "radioAND";
			this.radioAND.Size = new Size(48, 17);
			this.radioAND.TabIndex = 2;
			this.radioAND.TabStop = true;
			this.radioAND.Text = "AND";
			this.radioAND.UseVisualStyleBackColor = true;
			this.radioAND.CheckedChanged += new EventHandler(this.AND_OR_CheckedChanged);
			// 
			// radioOR
			// 
			this.radioOR.AutoSize = true;
			this.radioOR.Location = new Point(66, 48);
			this.radioOR.Name = "radioOR";
			this.radioOR.Size = new Size(41, 17);
			this.radioOR.TabIndex = 3;
			this.radioOR.TabStop = true;
			this.radioOR.Text = "OR";
			this.radioOR.UseVisualStyleBackColor = true;
			this.radioOR.CheckedChanged += new EventHandler(this.AND_OR_CheckedChanged);
			// 
			// txtValue2
			// 
			this.txtValue2.Location = new Point(221, 79);
			this.txtValue2.Name = "txtValue2";
			this.txtValue2.Size = new Size(201, 20);
			this.txtValue2.TabIndex = 5;
			this.txtValue2.KeyDown += new KeyEventHandler(this.TXT_KeyDown);
			// 
			// cmbCriteria2
			// 
			this.cmbCriteria2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCriteria2.FormattingEnabled = true;
			this.cmbCriteria2.Location = new Point(12, 78);
			this.cmbCriteria2.Name = "cmbCriteria2";
			this.cmbCriteria2.Size = new Size(201, 21);
			this.cmbCriteria2.TabIndex = 4;
			this.cmbCriteria2.SelectedIndexChanged += new EventHandler(this.cmbCriteria2_SelectedIndexChanged);
			// 
			// cmdApply
			// 
			this.cmdApply.Location = new Point(347, 127);
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.Size = new Size(75, 23);
			this.cmdApply.TabIndex = 6;
			this.cmdApply.Text = "Apply";
			this.cmdApply.UseVisualStyleBackColor = true;
			this.cmdApply.Click += new EventHandler(this.cmdApply_Click);
			// 
			// chkCaseSensitive1
			// 
			this.chkCaseSensitive1.AutoSize = true;
			this.chkCaseSensitive1.Location = new Point(221, 39);
			this.chkCaseSensitive1.Name = "chkCaseSensitive1";
			this.chkCaseSensitive1.Size = new Size(94, 17);
			this.chkCaseSensitive1.TabIndex = 7;
			this.chkCaseSensitive1.Text = "Case sensitive";
			this.chkCaseSensitive1.UseVisualStyleBackColor = true;
			// 
			// chkCaseSensitive2
			// 
			this.chkCaseSensitive2.AutoSize = true;
			this.chkCaseSensitive2.Location = new Point(221, 105);
			this.chkCaseSensitive2.Name = "chkCaseSensitive2";
			this.chkCaseSensitive2.Size = new Size(94, 17);
			this.chkCaseSensitive2.TabIndex = 8;
			this.chkCaseSensitive2.Text = "Case sensitive";
			this.chkCaseSensitive2.UseVisualStyleBackColor = true;
			// 
			// FilterDialog
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(432, 154);
			this.Controls.Add(this.chkCaseSensitive2);
			this.Controls.Add(this.chkCaseSensitive1);
			this.Controls.Add(this.cmdApply);
			this.Controls.Add(this.txtValue2);
			this.Controls.Add(this.cmbCriteria2);
			this.Controls.Add(this.radioOR);
			this.Controls.Add(this.radioAND);
			this.Controls.Add(this.txtValue1);
			this.Controls.Add(this.cmbCriteria1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FilterDialog";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.FilterDialog_Load);
			this.Shown += new EventHandler(this.FilterDialog_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
