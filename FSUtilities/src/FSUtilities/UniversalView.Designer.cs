namespace FSUtilities.Components
{
    partial class UniversalView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UniversalView));
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.dtlvData = new veldeVo.DataTreeListViewEx();
            this.fdlvData = new veldeVo.FastDataListViewEx();
            this.lblSelectionCounter = new System.Windows.Forms.Label();
            this.lblSelectionLABEL = new System.Windows.Forms.Label();
            this.cmdClearQuickTextSearch = new System.Windows.Forms.Button();
            this.txtQuickSearch = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tDelayAfterType = new System.Windows.Forms.Timer(this.components);
            this.cmdExportCSV = new System.Windows.Forms.Button();
            this.cmdClearAllFilters = new System.Windows.Forms.Button();
            this.pnlMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtlvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fdlvData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainContainer.Controls.Add(this.dtlvData);
            this.pnlMainContainer.Controls.Add(this.fdlvData);
            this.pnlMainContainer.Location = new System.Drawing.Point(10, 60);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(421, 106);
            this.pnlMainContainer.TabIndex = 68;
            // 
            // dtlvData
            // 
            this.dtlvData.AdditionalTag = null;
            this.dtlvData.DataSource = null;
            this.dtlvData.Location = new System.Drawing.Point(109, 14);
            this.dtlvData.Name = "dtlvData";
            this.dtlvData.OwnerDraw = true;
            this.dtlvData.RootKeyValueString = "";
            this.dtlvData.ShowGroups = false;
            this.dtlvData.Size = new System.Drawing.Size(91, 75);
            this.dtlvData.TabIndex = 1;
            this.dtlvData.TwinTag = null;
            this.dtlvData.UseCompatibleStateImageBehavior = false;
            this.dtlvData.View = System.Windows.Forms.View.Details;
            this.dtlvData.VirtualMode = true;
            this.dtlvData.Visible = false;
            // 
            // fdlvData
            // 
            this.fdlvData.AdditionalTag = null;
            this.fdlvData.DataSource = null;
            this.fdlvData.Location = new System.Drawing.Point(12, 14);
            this.fdlvData.Name = "fdlvData";
            this.fdlvData.ShowGroups = false;
            this.fdlvData.Size = new System.Drawing.Size(91, 75);
            this.fdlvData.TabIndex = 0;
            this.fdlvData.TwinTag = null;
            this.fdlvData.UseCompatibleStateImageBehavior = false;
            this.fdlvData.View = System.Windows.Forms.View.Details;
            this.fdlvData.VirtualMode = true;
            this.fdlvData.Visible = false;
            // 
            // lblSelectionCounter
            // 
            this.lblSelectionCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectionCounter.AutoSize = true;
            this.lblSelectionCounter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectionCounter.Location = new System.Drawing.Point(129, 169);
            this.lblSelectionCounter.Name = "lblSelectionCounter";
            this.lblSelectionCounter.Size = new System.Drawing.Size(35, 16);
            this.lblSelectionCounter.TabIndex = 67;
            this.lblSelectionCounter.Text = "XXX";
            // 
            // lblSelectionLABEL
            // 
            this.lblSelectionLABEL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectionLABEL.AutoSize = true;
            this.lblSelectionLABEL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectionLABEL.Location = new System.Drawing.Point(7, 169);
            this.lblSelectionLABEL.Name = "lblSelectionLABEL";
            this.lblSelectionLABEL.Size = new System.Drawing.Size(116, 16);
            this.lblSelectionLABEL.TabIndex = 66;
            this.lblSelectionLABEL.Text = "Selection counters";
            // 
            // cmdClearQuickTextSearch
            // 
            this.cmdClearQuickTextSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClearQuickTextSearch.Location = new System.Drawing.Point(331, 7);
            this.cmdClearQuickTextSearch.Name = "cmdClearQuickTextSearch";
            this.cmdClearQuickTextSearch.Size = new System.Drawing.Size(21, 20);
            this.cmdClearQuickTextSearch.TabIndex = 55;
            this.cmdClearQuickTextSearch.Text = "X";
            this.cmdClearQuickTextSearch.UseVisualStyleBackColor = true;
            this.cmdClearQuickTextSearch.Visible = false;
            this.cmdClearQuickTextSearch.Click += new System.EventHandler(this.cmdClearQuickTextSearch_Click);
            // 
            // txtQuickSearch
            // 
            this.txtQuickSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuickSearch.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtQuickSearch.Location = new System.Drawing.Point(134, 6);
            this.txtQuickSearch.Name = "txtQuickSearch";
            this.txtQuickSearch.Size = new System.Drawing.Size(220, 22);
            this.txtQuickSearch.TabIndex = 54;
            this.txtQuickSearch.TextChanged += new System.EventHandler(this.txtQuickSearch_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 16);
            this.label4.TabIndex = 53;
            this.label4.Text = "Quick text search";
            // 
            // tDelayAfterType
            // 
            this.tDelayAfterType.Interval = 1000;
            this.tDelayAfterType.Tick += new System.EventHandler(this.tDelayAfterType_Tick);
            // 
            // cmdExportCSV
            // 
            this.cmdExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdExportCSV.Image = ((System.Drawing.Image)(resources.GetObject("cmdExportCSV.Image")));
            this.cmdExportCSV.Location = new System.Drawing.Point(360, 5);
            this.cmdExportCSV.Name = "cmdExportCSV";
            this.cmdExportCSV.Size = new System.Drawing.Size(70, 49);
            this.cmdExportCSV.TabIndex = 69;
            this.cmdExportCSV.UseVisualStyleBackColor = true;
            this.cmdExportCSV.Click += new System.EventHandler(this.cmdExportCSV_Click);
            // 
            // cmdClearAllFilters
            // 
            this.cmdClearAllFilters.Location = new System.Drawing.Point(10, 34);
            this.cmdClearAllFilters.Name = "cmdClearAllFilters";
            this.cmdClearAllFilters.Size = new System.Drawing.Size(127, 24);
            this.cmdClearAllFilters.TabIndex = 70;
            this.cmdClearAllFilters.Text = "Reset filters and search";
            this.cmdClearAllFilters.UseVisualStyleBackColor = true;
            this.cmdClearAllFilters.Click += new System.EventHandler(this.cmdClearAllFilters_Click);
            // 
            // UniversalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdClearAllFilters);
            this.Controls.Add(this.cmdExportCSV);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this.lblSelectionCounter);
            this.Controls.Add(this.lblSelectionLABEL);
            this.Controls.Add(this.cmdClearQuickTextSearch);
            this.Controls.Add(this.txtQuickSearch);
            this.Controls.Add(this.label4);
            this.DoubleBuffered = true;
            this.Name = "UniversalView";
            this.Size = new System.Drawing.Size(440, 191);
            this.pnlMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtlvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fdlvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlMainContainer;
        private veldeVo.DataTreeListViewEx dtlvData;
        private veldeVo.FastDataListViewEx fdlvData;
        public System.Windows.Forms.Label lblSelectionCounter;
        private System.Windows.Forms.Label lblSelectionLABEL;
        public System.Windows.Forms.Button cmdClearQuickTextSearch;
        public System.Windows.Forms.TextBox txtQuickSearch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer tDelayAfterType;
        private System.Windows.Forms.Button cmdExportCSV;
        private System.Windows.Forms.Button cmdClearAllFilters;
    }
}
