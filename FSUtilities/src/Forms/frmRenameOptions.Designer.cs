namespace FSUtilities.Forms
{
    partial class frmRenameOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTOFIND = new System.Windows.Forms.Label();
            this.txtTOFIND = new System.Windows.Forms.TextBox();
            this.lblTOSUBSTITUTE = new System.Windows.Forms.Label();
            this.txtTOSUBSTITUTE = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTOFIND
            // 
            this.lblTOFIND.AutoSize = true;
            this.lblTOFIND.Location = new System.Drawing.Point(12, 9);
            this.lblTOFIND.Name = "lblTOFIND";
            this.lblTOFIND.Size = new System.Drawing.Size(119, 13);
            this.lblTOFIND.TabIndex = 0;
            this.lblTOFIND.Text = "Portion of name to find:";
            // 
            // txtTOFIND
            // 
            this.txtTOFIND.Location = new System.Drawing.Point(15, 25);
            this.txtTOFIND.Name = "txtTOFIND";
            this.txtTOFIND.Size = new System.Drawing.Size(357, 20);
            this.txtTOFIND.TabIndex = 1;
            // 
            // lblTOSUBSTITUTE
            // 
            this.lblTOSUBSTITUTE.AutoSize = true;
            this.lblTOSUBSTITUTE.Location = new System.Drawing.Point(12, 54);
            this.lblTOSUBSTITUTE.Name = "lblTOSUBSTITUTE";
            this.lblTOSUBSTITUTE.Size = new System.Drawing.Size(91, 13);
            this.lblTOSUBSTITUTE.TabIndex = 2;
            this.lblTOSUBSTITUTE.Text = "Substitution text:";
            // 
            // txtTOSUBSTITUTE
            // 
            this.txtTOSUBSTITUTE.Location = new System.Drawing.Point(15, 70);
            this.txtTOSUBSTITUTE.Name = "txtTOSUBSTITUTE";
            this.txtTOSUBSTITUTE.Size = new System.Drawing.Size(357, 20);
            this.txtTOSUBSTITUTE.TabIndex = 3;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(216, 104);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(297, 104);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // frmRenameOptions
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(384, 139);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtTOSUBSTITUTE);
            this.Controls.Add(this.lblTOSUBSTITUTE);
            this.Controls.Add(this.txtTOFIND);
            this.Controls.Add(this.lblTOFIND);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRenameOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rename files...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTOFIND;
        public System.Windows.Forms.TextBox txtTOFIND;
        private System.Windows.Forms.Label lblTOSUBSTITUTE;
        public System.Windows.Forms.TextBox txtTOSUBSTITUTE;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
