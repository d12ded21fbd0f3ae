namespace FSUtilities.Forms
{
    partial class frmSelectFolder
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
            this.lblTargetParentFolderLocation = new System.Windows.Forms.Label();
            this.TargetParentFolderLocation = new System.Windows.Forms.TextBox();
            this.lblNewFolderName = new System.Windows.Forms.Label();
            this.NewFolderName = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTargetParentFolderLocation
            // 
            this.lblTargetParentFolderLocation.AutoSize = true;
            this.lblTargetParentFolderLocation.Location = new System.Drawing.Point(12, 9);
            this.lblTargetParentFolderLocation.Name = "lblTargetParentFolderLocation";
            this.lblTargetParentFolderLocation.Size = new System.Drawing.Size(119, 13);
            this.lblTargetParentFolderLocation.TabIndex = 0;
            this.lblTargetParentFolderLocation.Text = "Target parent folder:";
            // 
            // TargetParentFolderLocation
            // 
            this.TargetParentFolderLocation.Location = new System.Drawing.Point(15, 25);
            this.TargetParentFolderLocation.Name = "TargetParentFolderLocation";
            this.TargetParentFolderLocation.Size = new System.Drawing.Size(357, 20);
            this.TargetParentFolderLocation.TabIndex = 1;
            // 
            // lblNewFolderName
            // 
            this.lblNewFolderName.AutoSize = true;
            this.lblNewFolderName.Location = new System.Drawing.Point(12, 54);
            this.lblNewFolderName.Name = "lblNewFolderName";
            this.lblNewFolderName.Size = new System.Drawing.Size(91, 13);
            this.lblNewFolderName.TabIndex = 2;
            this.lblNewFolderName.Text = "New folder name:";
            // 
            // NewFolderName
            // 
            this.NewFolderName.Location = new System.Drawing.Point(15, 70);
            this.NewFolderName.Name = "NewFolderName";
            this.NewFolderName.Size = new System.Drawing.Size(357, 20);
            this.NewFolderName.TabIndex = 3;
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
            // frmSelectFolder
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(384, 139);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.NewFolderName);
            this.Controls.Add(this.lblNewFolderName);
            this.Controls.Add(this.TargetParentFolderLocation);
            this.Controls.Add(this.lblTargetParentFolderLocation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectFolder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select folder...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTargetParentFolderLocation;
        public System.Windows.Forms.TextBox TargetParentFolderLocation;
        private System.Windows.Forms.Label lblNewFolderName;
        public System.Windows.Forms.TextBox NewFolderName;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
