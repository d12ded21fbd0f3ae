namespace FSUtilities.Forms
{
    partial class frmExplorer
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExplorer));
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scSubLevel1 = new System.Windows.Forms.SplitContainer();
            this.tcViews = new System.Windows.Forms.TabControl();
            this.tpFiles = new System.Windows.Forms.TabPage();
            this.Files = new FSUtilities.Components.UniversalView();
            this.tpFolders = new System.Windows.Forms.TabPage();
            this.tcFoldersViews = new System.Windows.Forms.TabControl();
            this.tpFoldersHierarchicalView = new System.Windows.Forms.TabPage();
            this.FoldersHierarchical = new FSUtilities.Components.UniversalView();
            this.tpFoldersFlatView = new System.Windows.Forms.TabPage();
            this.FoldersFlat = new FSUtilities.Components.UniversalView();
            this.tpExceptions = new System.Windows.Forms.TabPage();
            this.Exceptions = new FSUtilities.Components.UniversalView();
            this.tpSignatures = new System.Windows.Forms.TabPage();
            this.Signatures = new FSUtilities.Components.UniversalView();
            this.cmdOpenLogInTextEditor = new System.Windows.Forms.PictureBox();
            this.Log = new System.Windows.Forms.RichTextBox();
            this.scPropAndPrev = new System.Windows.Forms.SplitContainer();
            this.Properties = new System.Windows.Forms.PropertyGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdLinkHome = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ssStatusBar = new System.Windows.Forms.StatusStrip();
            this.lblVersionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.GlobalContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.executeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.revealInWindowsExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signatureCalculationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cRCSizeLastChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cRCSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cRCLastChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cRCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeLastChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAllFilesInThisFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAllFilesOfThisTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAllFilesWithThisSignatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFolderStructureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withoutPermissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.withPermissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchHRESULTOnTheInternetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllFromHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFilesInClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkAppendMode = new System.Windows.Forms.CheckBox();
            this.chkTopMost = new System.Windows.Forms.CheckBox();
            this.extensionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSubLevel1)).BeginInit();
            this.scSubLevel1.Panel1.SuspendLayout();
            this.scSubLevel1.Panel2.SuspendLayout();
            this.scSubLevel1.SuspendLayout();
            this.tcViews.SuspendLayout();
            this.tpFiles.SuspendLayout();
            this.tpFolders.SuspendLayout();
            this.tcFoldersViews.SuspendLayout();
            this.tpFoldersHierarchicalView.SuspendLayout();
            this.tpFoldersFlatView.SuspendLayout();
            this.tpExceptions.SuspendLayout();
            this.tpSignatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOpenLogInTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPropAndPrev)).BeginInit();
            this.scPropAndPrev.Panel1.SuspendLayout();
            this.scPropAndPrev.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ssStatusBar.SuspendLayout();
            this.GlobalContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.scSubLevel1);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.scPropAndPrev);
            this.scMain.Panel2.Controls.Add(this.panel1);
            this.scMain.Size = new System.Drawing.Size(1008, 596);
            this.scMain.SplitterDistance = 687;
            this.scMain.TabIndex = 2;
            // 
            // scSubLevel1
            // 
            this.scSubLevel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSubLevel1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scSubLevel1.Location = new System.Drawing.Point(0, 0);
            this.scSubLevel1.Name = "scSubLevel1";
            this.scSubLevel1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scSubLevel1.Panel1
            // 
            this.scSubLevel1.Panel1.Controls.Add(this.tcViews);
            // 
            // scSubLevel1.Panel2
            // 
            this.scSubLevel1.Panel2.Controls.Add(this.cmdOpenLogInTextEditor);
            this.scSubLevel1.Panel2.Controls.Add(this.Log);
            this.scSubLevel1.Size = new System.Drawing.Size(687, 596);
            this.scSubLevel1.SplitterDistance = 476;
            this.scSubLevel1.TabIndex = 2;
            // 
            // tcViews
            // 
            this.tcViews.Controls.Add(this.tpFiles);
            this.tcViews.Controls.Add(this.tpFolders);
            this.tcViews.Controls.Add(this.tpExceptions);
            this.tcViews.Controls.Add(this.tpSignatures);
            this.tcViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcViews.Location = new System.Drawing.Point(0, 0);
            this.tcViews.Name = "tcViews";
            this.tcViews.SelectedIndex = 0;
            this.tcViews.Size = new System.Drawing.Size(687, 476);
            this.tcViews.TabIndex = 2;
            // 
            // tpFiles
            // 
            this.tpFiles.Controls.Add(this.Files);
            this.tpFiles.Location = new System.Drawing.Point(4, 22);
            this.tpFiles.Name = "tpFiles";
            this.tpFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tpFiles.Size = new System.Drawing.Size(679, 450);
            this.tpFiles.TabIndex = 0;
            this.tpFiles.Text = "Files";
            this.tpFiles.UseVisualStyleBackColor = true;
            // 
            // Files
            // 
            this.Files.DataSource = null;
            this.Files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Files.Location = new System.Drawing.Point(3, 3);
            this.Files.Name = "Files";
            this.Files.Size = new System.Drawing.Size(673, 444);
            this.Files.TabIndex = 1;
            // 
            // tpFolders
            // 
            this.tpFolders.Controls.Add(this.tcFoldersViews);
            this.tpFolders.Location = new System.Drawing.Point(4, 22);
            this.tpFolders.Name = "tpFolders";
            this.tpFolders.Size = new System.Drawing.Size(679, 450);
            this.tpFolders.TabIndex = 1;
            this.tpFolders.Text = "Folders";
            this.tpFolders.UseVisualStyleBackColor = true;
            // 
            // tcFoldersViews
            // 
            this.tcFoldersViews.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tcFoldersViews.Controls.Add(this.tpFoldersHierarchicalView);
            this.tcFoldersViews.Controls.Add(this.tpFoldersFlatView);
            this.tcFoldersViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcFoldersViews.Location = new System.Drawing.Point(0, 0);
            this.tcFoldersViews.Multiline = true;
            this.tcFoldersViews.Name = "tcFoldersViews";
            this.tcFoldersViews.SelectedIndex = 0;
            this.tcFoldersViews.Size = new System.Drawing.Size(679, 450);
            this.tcFoldersViews.TabIndex = 0;
            // 
            // tpFoldersHierarchicalView
            // 
            this.tpFoldersHierarchicalView.Controls.Add(this.FoldersHierarchical);
            this.tpFoldersHierarchicalView.Location = new System.Drawing.Point(23, 4);
            this.tpFoldersHierarchicalView.Name = "tpFoldersHierarchicalView";
            this.tpFoldersHierarchicalView.Padding = new System.Windows.Forms.Padding(3);
            this.tpFoldersHierarchicalView.Size = new System.Drawing.Size(652, 442);
            this.tpFoldersHierarchicalView.TabIndex = 1;
            this.tpFoldersHierarchicalView.Text = "Hierarchical";
            this.tpFoldersHierarchicalView.UseVisualStyleBackColor = true;
            // 
            // FoldersHierarchical
            // 
            this.FoldersHierarchical.DataSource = null;
            this.FoldersHierarchical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FoldersHierarchical.Location = new System.Drawing.Point(3, 3);
            this.FoldersHierarchical.MinimumSize = new System.Drawing.Size(440, 400);
            this.FoldersHierarchical.Name = "FoldersHierarchical";
            this.FoldersHierarchical.Size = new System.Drawing.Size(646, 436);
            this.FoldersHierarchical.TabIndex = 1;
            // 
            // tpFoldersFlatView
            // 
            this.tpFoldersFlatView.Controls.Add(this.FoldersFlat);
            this.tpFoldersFlatView.Location = new System.Drawing.Point(23, 4);
            this.tpFoldersFlatView.Name = "tpFoldersFlatView";
            this.tpFoldersFlatView.Padding = new System.Windows.Forms.Padding(3);
            this.tpFoldersFlatView.Size = new System.Drawing.Size(652, 442);
            this.tpFoldersFlatView.TabIndex = 0;
            this.tpFoldersFlatView.Text = "Flat";
            this.tpFoldersFlatView.UseVisualStyleBackColor = true;
            // 
            // FoldersFlat
            // 
            this.FoldersFlat.DataSource = null;
            this.FoldersFlat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FoldersFlat.Location = new System.Drawing.Point(3, 3);
            this.FoldersFlat.MinimumSize = new System.Drawing.Size(440, 400);
            this.FoldersFlat.Name = "FoldersFlat";
            this.FoldersFlat.Size = new System.Drawing.Size(646, 436);
            this.FoldersFlat.TabIndex = 0;
            // 
            // tpExceptions
            // 
            this.tpExceptions.Controls.Add(this.Exceptions);
            this.tpExceptions.Location = new System.Drawing.Point(4, 22);
            this.tpExceptions.Name = "tpExceptions";
            this.tpExceptions.Padding = new System.Windows.Forms.Padding(3);
            this.tpExceptions.Size = new System.Drawing.Size(679, 450);
            this.tpExceptions.TabIndex = 2;
            this.tpExceptions.Text = "Exceptions";
            this.tpExceptions.UseVisualStyleBackColor = true;
            // 
            // Exceptions
            // 
            this.Exceptions.DataSource = null;
            this.Exceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Exceptions.Location = new System.Drawing.Point(3, 3);
            this.Exceptions.MinimumSize = new System.Drawing.Size(440, 400);
            this.Exceptions.Name = "Exceptions";
            this.Exceptions.Size = new System.Drawing.Size(673, 444);
            this.Exceptions.TabIndex = 1;
            // 
            // tpSignatures
            // 
            this.tpSignatures.Controls.Add(this.Signatures);
            this.tpSignatures.Location = new System.Drawing.Point(4, 22);
            this.tpSignatures.Name = "tpSignatures";
            this.tpSignatures.Padding = new System.Windows.Forms.Padding(3);
            this.tpSignatures.Size = new System.Drawing.Size(679, 450);
            this.tpSignatures.TabIndex = 3;
            this.tpSignatures.Text = "Signatures summary";
            this.tpSignatures.UseVisualStyleBackColor = true;
            // 
            // Signatures
            // 
            this.Signatures.DataSource = null;
            this.Signatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Signatures.Location = new System.Drawing.Point(3, 3);
            this.Signatures.MinimumSize = new System.Drawing.Size(440, 400);
            this.Signatures.Name = "Signatures";
            this.Signatures.Size = new System.Drawing.Size(673, 444);
            this.Signatures.TabIndex = 2;
            // 
            // cmdOpenLogInTextEditor
            // 
            this.cmdOpenLogInTextEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOpenLogInTextEditor.Image = ((System.Drawing.Image)(resources.GetObject("cmdOpenLogInTextEditor.Image")));
            this.cmdOpenLogInTextEditor.Location = new System.Drawing.Point(638, 80);
            this.cmdOpenLogInTextEditor.Name = "cmdOpenLogInTextEditor";
            this.cmdOpenLogInTextEditor.Size = new System.Drawing.Size(27, 32);
            this.cmdOpenLogInTextEditor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.cmdOpenLogInTextEditor.TabIndex = 1;
            this.cmdOpenLogInTextEditor.TabStop = false;
            this.cmdOpenLogInTextEditor.Click += new System.EventHandler(this.cmdOpenLogInTextEditor_Click);
            // 
            // Log
            // 
            this.Log.BackColor = System.Drawing.Color.Black;
            this.Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Log.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Log.Location = new System.Drawing.Point(0, 0);
            this.Log.Name = "Log";
            this.Log.ReadOnly = true;
            this.Log.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.Log.Size = new System.Drawing.Size(687, 116);
            this.Log.TabIndex = 0;
            this.Log.Text = "";
            // 
            // scPropAndPrev
            // 
            this.scPropAndPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPropAndPrev.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scPropAndPrev.Location = new System.Drawing.Point(0, 103);
            this.scPropAndPrev.Name = "scPropAndPrev";
            this.scPropAndPrev.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scPropAndPrev.Panel1
            // 
            this.scPropAndPrev.Panel1.Controls.Add(this.Properties);
            this.scPropAndPrev.Size = new System.Drawing.Size(317, 493);
            this.scPropAndPrev.SplitterDistance = 464;
            this.scPropAndPrev.TabIndex = 3;
            // 
            // Properties
            // 
            this.Properties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Properties.Location = new System.Drawing.Point(3, 3);
            this.Properties.Name = "Properties";
            this.Properties.Size = new System.Drawing.Size(310, 488);
            this.Properties.TabIndex = 1;
            this.Properties.ToolbarVisible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.cmdLinkHome);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(317, 103);
            this.panel1.TabIndex = 0;
            // 
            // cmdLinkHome
            // 
            this.cmdLinkHome.ActiveLinkColor = System.Drawing.Color.White;
            this.cmdLinkHome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdLinkHome.LinkColor = System.Drawing.Color.White;
            this.cmdLinkHome.Location = new System.Drawing.Point(6, 84);
            this.cmdLinkHome.Name = "cmdLinkHome";
            this.cmdLinkHome.Size = new System.Drawing.Size(306, 13);
            this.cmdLinkHome.TabIndex = 12;
            this.cmdLinkHome.TabStop = true;
            this.cmdLinkHome.Text = "http://www.veldeVo.example";
            this.cmdLinkHome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdLinkHome.VisitedLinkColor = System.Drawing.Color.White;
            this.cmdLinkHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.cmdLinkHome_LinkClicked);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(28, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(262, 63);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // ssStatusBar
            // 
            this.ssStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblVersionInfo});
            this.ssStatusBar.Location = new System.Drawing.Point(0, 599);
            this.ssStatusBar.Name = "ssStatusBar";
            this.ssStatusBar.Size = new System.Drawing.Size(1008, 22);
            this.ssStatusBar.TabIndex = 3;
            this.ssStatusBar.Text = "statusStrip1";
            // 
            // lblVersionInfo
            // 
            this.lblVersionInfo.Name = "lblVersionInfo";
            this.lblVersionInfo.Size = new System.Drawing.Size(28, 17);
            this.lblVersionInfo.Text = "XXX";
            // 
            // GlobalContextMenu
            // 
            this.GlobalContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.executeToolStripMenuItem,
            this.revealInWindowsExplorerToolStripMenuItem,
            this.signatureCalculationToolStripMenuItem,
            this.filterAllFilesInThisFolderToolStripMenuItem,
            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem,
            this.filterAllFilesOfThisTypeToolStripMenuItem,
            this.filterAllFilesWithThisSignatureToolStripMenuItem,
            this.copyFolderStructureToolStripMenuItem,
            this.searchHRESULTOnTheInternetToolStripMenuItem,
            this.expandAllFromHereToolStripMenuItem,
            this.collapseAllToolStripMenuItem,
            this.copyFilesInClipboardToolStripMenuItem,
            this.renameFilesToolStripMenuItem,
            this.deleteFilesToolStripMenuItem});
            this.GlobalContextMenu.Name = "cmsContextMenu";
            this.GlobalContextMenu.Size = new System.Drawing.Size(267, 334);
            this.GlobalContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.GlobalContextMenu_Opening);
            // 
            // executeToolStripMenuItem
            // 
            this.executeToolStripMenuItem.Name = "executeToolStripMenuItem";
            this.executeToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.executeToolStripMenuItem.Text = "Execute...";
            this.executeToolStripMenuItem.Click += new System.EventHandler(this.executeToolStripMenuItem_Click);
            // 
            // revealInWindowsExplorerToolStripMenuItem
            // 
            this.revealInWindowsExplorerToolStripMenuItem.Name = "revealInWindowsExplorerToolStripMenuItem";
            this.revealInWindowsExplorerToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.revealInWindowsExplorerToolStripMenuItem.Text = "Reveal in Windows Explorer...";
            this.revealInWindowsExplorerToolStripMenuItem.Click += new System.EventHandler(this.revealInWindowsExplorerToolStripMenuItem_Click);
            // 
            // signatureCalculationToolStripMenuItem
            // 
            this.signatureCalculationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cRCSizeLastChangeToolStripMenuItem,
            this.cRCSizeToolStripMenuItem,
            this.cRCLastChangeToolStripMenuItem,
            this.cRCToolStripMenuItem,
            this.sizeLastChangeToolStripMenuItem,
            this.extensionToolStripMenuItem});
            this.signatureCalculationToolStripMenuItem.Name = "signatureCalculationToolStripMenuItem";
            this.signatureCalculationToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.signatureCalculationToolStripMenuItem.Text = "Signature calculation";
            // 
            // cRCSizeLastChangeToolStripMenuItem
            // 
            this.cRCSizeLastChangeToolStripMenuItem.Name = "cRCSizeLastChangeToolStripMenuItem";
            this.cRCSizeLastChangeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.cRCSizeLastChangeToolStripMenuItem.Text = "CRC+Size+Last Change";
            this.cRCSizeLastChangeToolStripMenuItem.Click += new System.EventHandler(this.cRCSizeLastChangeToolStripMenuItem_Click);
            // 
            // cRCSizeToolStripMenuItem
            // 
            this.cRCSizeToolStripMenuItem.Name = "cRCSizeToolStripMenuItem";
            this.cRCSizeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.cRCSizeToolStripMenuItem.Text = "CRC+Size";
            this.cRCSizeToolStripMenuItem.Click += new System.EventHandler(this.cRCSizeToolStripMenuItem_Click);
            // 
            // cRCLastChangeToolStripMenuItem
            // 
            this.cRCLastChangeToolStripMenuItem.Name = "cRCLastChangeToolStripMenuItem";
            this.cRCLastChangeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.cRCLastChangeToolStripMenuItem.Text = "CRC+Last Change";
            this.cRCLastChangeToolStripMenuItem.Click += new System.EventHandler(this.cRCLastChangeToolStripMenuItem_Click);
            // 
            // cRCToolStripMenuItem
            // 
            this.cRCToolStripMenuItem.Name = "cRCToolStripMenuItem";
            this.cRCToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.cRCToolStripMenuItem.Text = "CRC";
            this.cRCToolStripMenuItem.Click += new System.EventHandler(this.cRCToolStripMenuItem_Click);
            // 
            // sizeLastChangeToolStripMenuItem
            // 
            this.sizeLastChangeToolStripMenuItem.Name = "sizeLastChangeToolStripMenuItem";
            this.sizeLastChangeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.sizeLastChangeToolStripMenuItem.Text = "Size+Last Change";
            this.sizeLastChangeToolStripMenuItem.Click += new System.EventHandler(this.sizeLastChangeToolStripMenuItem_Click);
            // 
            // filterAllFilesInThisFolderToolStripMenuItem
            // 
            this.filterAllFilesInThisFolderToolStripMenuItem.Name = "filterAllFilesInThisFolderToolStripMenuItem";
            this.filterAllFilesInThisFolderToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.filterAllFilesInThisFolderToolStripMenuItem.Text = "Filter all files in this folder";
            this.filterAllFilesInThisFolderToolStripMenuItem.Click += new System.EventHandler(this.filterAllFilesInThisFolderToolStripMenuItem_Click);
            // 
            // filterAllFilesInThisFolderAndBelowToolStripMenuItem
            // 
            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Name = "filterAllFilesInThisFolderAndBelowToolStripMenuItem";
            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Text = "Filter all files in this folder and below";
            this.filterAllFilesInThisFolderAndBelowToolStripMenuItem.Click += new System.EventHandler(this.filterAllFilesInThisFolderAndBelowToolStripMenuItem_Click);
            // 
            // filterAllFilesOfThisTypeToolStripMenuItem
            // 
            this.filterAllFilesOfThisTypeToolStripMenuItem.Name = "filterAllFilesOfThisTypeToolStripMenuItem";
            this.filterAllFilesOfThisTypeToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.filterAllFilesOfThisTypeToolStripMenuItem.Text = "Filter all files of this type";
            // 
            // filterAllFilesWithThisSignatureToolStripMenuItem
            // 
            this.filterAllFilesWithThisSignatureToolStripMenuItem.Name = "filterAllFilesWithThisSignatureToolStripMenuItem";
            this.filterAllFilesWithThisSignatureToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.filterAllFilesWithThisSignatureToolStripMenuItem.Text = "Filter all files with this signature";
            this.filterAllFilesWithThisSignatureToolStripMenuItem.Click += new System.EventHandler(this.filterAllFilesWithThisSignatureToolStripMenuItem_Click);
            // 
            // copyFolderStructureToolStripMenuItem
            // 
            this.copyFolderStructureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.withoutPermissionsToolStripMenuItem,
            this.withPermissionsToolStripMenuItem});
            this.copyFolderStructureToolStripMenuItem.Name = "copyFolderStructureToolStripMenuItem";
            this.copyFolderStructureToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.copyFolderStructureToolStripMenuItem.Text = "Copy folder structure";
            // 
            // withoutPermissionsToolStripMenuItem
            // 
            this.withoutPermissionsToolStripMenuItem.Name = "withoutPermissionsToolStripMenuItem";
            this.withoutPermissionsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.withoutPermissionsToolStripMenuItem.Text = "Without permissions...";
            this.withoutPermissionsToolStripMenuItem.Click += new System.EventHandler(this.withoutPermissionsToolStripMenuItem_Click);
            // 
            // withPermissionsToolStripMenuItem
            // 
            this.withPermissionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("withPermissionsToolStripMenuItem.Image")));
            this.withPermissionsToolStripMenuItem.Name = "withPermissionsToolStripMenuItem";
            this.withPermissionsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.withPermissionsToolStripMenuItem.Text = "With permissions...";
            this.withPermissionsToolStripMenuItem.Click += new System.EventHandler(this.withPermissionsToolStripMenuItem_Click);
            // 
            // searchHRESULTOnTheInternetToolStripMenuItem
            // 
            this.searchHRESULTOnTheInternetToolStripMenuItem.Name = "searchHRESULTOnTheInternetToolStripMenuItem";
            this.searchHRESULTOnTheInternetToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.searchHRESULTOnTheInternetToolStripMenuItem.Text = "Search HRESULT on the Internet...";
            this.searchHRESULTOnTheInternetToolStripMenuItem.Click += new System.EventHandler(this.searchHRESULTOnTheInternetToolStripMenuItem_Click);
            // 
            // expandAllFromHereToolStripMenuItem
            // 
            this.expandAllFromHereToolStripMenuItem.Name = "expandAllFromHereToolStripMenuItem";
            this.expandAllFromHereToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.expandAllFromHereToolStripMenuItem.Text = "Expand all folders below this";
            this.expandAllFromHereToolStripMenuItem.Click += new System.EventHandler(this.expandAllFromHereToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.collapseAllToolStripMenuItem.Text = "Collapse all";
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // copyFilesInClipboardToolStripMenuItem
            // 
            this.copyFilesInClipboardToolStripMenuItem.Name = "copyFilesInClipboardToolStripMenuItem";
            this.copyFilesInClipboardToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.copyFilesInClipboardToolStripMenuItem.Text = "Copy files in clipboard";
            this.copyFilesInClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyFilesInClipboardToolStripMenuItem_Click);
            // 
            // renameFilesToolStripMenuItem
            // 
            this.renameFilesToolStripMenuItem.Name = "renameFilesToolStripMenuItem";
            this.renameFilesToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.renameFilesToolStripMenuItem.Text = "Rename files...";
            this.renameFilesToolStripMenuItem.Click += new System.EventHandler(this.renameFilesToolStripMenuItem_Click);
            // 
            // deleteFilesToolStripMenuItem
            // 
            this.deleteFilesToolStripMenuItem.Name = "deleteFilesToolStripMenuItem";
            this.deleteFilesToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.deleteFilesToolStripMenuItem.Text = "Delete files...";
            this.deleteFilesToolStripMenuItem.Click += new System.EventHandler(this.deleteFilesToolStripMenuItem_Click);
            // 
            // chkAppendMode
            // 
            this.chkAppendMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAppendMode.AutoSize = true;
            this.chkAppendMode.Location = new System.Drawing.Point(614, 3);
            this.chkAppendMode.Name = "chkAppendMode";
            this.chkAppendMode.Size = new System.Drawing.Size(63, 17);
            this.chkAppendMode.TabIndex = 2;
            this.chkAppendMode.Text = "Append";
            this.chkAppendMode.UseVisualStyleBackColor = true;
            // 
            // chkTopMost
            // 
            this.chkTopMost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTopMost.AutoSize = true;
            this.chkTopMost.Location = new System.Drawing.Point(538, 3);
            this.chkTopMost.Name = "chkTopMost";
            this.chkTopMost.Size = new System.Drawing.Size(67, 17);
            this.chkTopMost.TabIndex = 4;
            this.chkTopMost.Text = "Topmost";
            this.chkTopMost.UseVisualStyleBackColor = true;
            this.chkTopMost.CheckedChanged += new System.EventHandler(this.chkTopMost_CheckedChanged);
            // 
            // extensionToolStripMenuItem
            // 
            this.extensionToolStripMenuItem.Name = "extensionToolStripMenuItem";
            this.extensionToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.extensionToolStripMenuItem.Text = "Extension";
            this.extensionToolStripMenuItem.Click += new System.EventHandler(this.extensionToolStripMenuItem_Click);
            // 
            // frmExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 621);
            this.Controls.Add(this.chkTopMost);
            this.Controls.Add(this.chkAppendMode);
            this.Controls.Add(this.ssStatusBar);
            this.Controls.Add(this.scMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmExplorer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmExplorer";
            this.Load += new System.EventHandler(this.frmExplorer_Load);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.scSubLevel1.Panel1.ResumeLayout(false);
            this.scSubLevel1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSubLevel1)).EndInit();
            this.scSubLevel1.ResumeLayout(false);
            this.tcViews.ResumeLayout(false);
            this.tpFiles.ResumeLayout(false);
            this.tpFolders.ResumeLayout(false);
            this.tcFoldersViews.ResumeLayout(false);
            this.tpFoldersHierarchicalView.ResumeLayout(false);
            this.tpFoldersFlatView.ResumeLayout(false);
            this.tpExceptions.ResumeLayout(false);
            this.tpSignatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdOpenLogInTextEditor)).EndInit();
            this.scPropAndPrev.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scPropAndPrev)).EndInit();
            this.scPropAndPrev.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ssStatusBar.ResumeLayout(false);
            this.ssStatusBar.PerformLayout();
            this.GlobalContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public FSUtilities.Components.UniversalView Files;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.SplitContainer scSubLevel1;
        private System.Windows.Forms.TabControl tcViews;
        private System.Windows.Forms.TabPage tpFiles;
        public System.Windows.Forms.RichTextBox Log;
        private System.Windows.Forms.TabPage tpFolders;
        private System.Windows.Forms.TabControl tcFoldersViews;
        private System.Windows.Forms.TabPage tpFoldersFlatView;
        private System.Windows.Forms.TabPage tpFoldersHierarchicalView;
        public FSUtilities.Components.UniversalView FoldersFlat;
        public FSUtilities.Components.UniversalView FoldersHierarchical;
        private System.Windows.Forms.TabPage tpExceptions;
        public FSUtilities.Components.UniversalView Exceptions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel cmdLinkHome;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox cmdOpenLogInTextEditor;
        public System.Windows.Forms.PropertyGrid Properties;
        private System.Windows.Forms.SplitContainer scPropAndPrev;
        private System.Windows.Forms.StatusStrip ssStatusBar;
        private System.Windows.Forms.ToolStripStatusLabel lblVersionInfo;
        public System.Windows.Forms.ContextMenuStrip GlobalContextMenu;
        private System.Windows.Forms.ToolStripMenuItem executeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem revealInWindowsExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem signatureCalculationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cRCSizeLastChangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cRCSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cRCLastChangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cRCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sizeLastChangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterAllFilesInThisFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterAllFilesOfThisTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterAllFilesWithThisSignatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyFolderStructureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchHRESULTOnTheInternetToolStripMenuItem;
        public System.Windows.Forms.CheckBox chkAppendMode;
        private System.Windows.Forms.ToolStripMenuItem expandAllFromHereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.TabPage tpSignatures;
        public FSUtilities.Components.UniversalView Signatures;
        private System.Windows.Forms.ToolStripMenuItem filterAllFilesInThisFolderAndBelowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withoutPermissionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withPermissionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyFilesInClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFilesToolStripMenuItem;
        public System.Windows.Forms.CheckBox chkTopMost;
        private System.Windows.Forms.ToolStripMenuItem renameFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extensionToolStripMenuItem;
    }
}
