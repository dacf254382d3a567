namespace VisualMemory
{
    partial class VisualMemoryControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualMemoryControl));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAddressToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuDimensionsToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuOptionsToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuScaleToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuStatusToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStripStatus = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelStatus = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStripOptions = new System.Windows.Forms.ToolStrip();
            this.toolStripCheckFlip = new VisualMemory.toolStripCheckBox();
            this.toolStripCheckAlign = new VisualMemory.toolStripCheckBox();
            this.toolStripAddress = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxAddress = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHold = new System.Windows.Forms.ToolStripButton();
            this.toolStripScale = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSpinScale = new VisualMemory.toolStripNumericUpDownPercent();
            this.toolStripWHD = new System.Windows.Forms.ToolStrip();
            this.toolStripTextBoxWidth = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxHeight = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxFormat = new System.Windows.Forms.ToolStripComboBox();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStripOptions.SuspendLayout();
            this.toolStripAddress.SuspendLayout();
            this.toolStripScale.SuspendLayout();
            this.toolStripSpinScale.RealControl.BeginInit();
            this.toolStripWHD.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAddressToolbar,
            this.toolStripMenuDimensionsToolbar,
            this.toolStripMenuOptionsToolbar,
            this.toolStripMenuScaleToolbar,
            this.toolStripMenuStatusToolbar});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuAddressToolbar
            // 
            this.toolStripMenuAddressToolbar.Checked = true;
            this.toolStripMenuAddressToolbar.CheckOnClick = true;
            this.toolStripMenuAddressToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuAddressToolbar.Name = "toolStripMenuAddressToolbar";
            this.toolStripMenuAddressToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuAddressToolbar.Text = "Address Toolbar";
            this.toolStripMenuAddressToolbar.Click += new System.EventHandler(this.toolStripMenuAddressToolbar_Click);
            // 
            // toolStripMenuDimensionsToolbar
            // 
            this.toolStripMenuDimensionsToolbar.Checked = true;
            this.toolStripMenuDimensionsToolbar.CheckOnClick = true;
            this.toolStripMenuDimensionsToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuDimensionsToolbar.Name = "toolStripMenuDimensionsToolbar";
            this.toolStripMenuDimensionsToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuDimensionsToolbar.Text = "Dimensions Toolbar";
            this.toolStripMenuDimensionsToolbar.Click += new System.EventHandler(this.toolStripMenuDimensionsToolbar_Click);
            // 
            // toolStripMenuOptionsToolbar
            // 
            this.toolStripMenuOptionsToolbar.Checked = true;
            this.toolStripMenuOptionsToolbar.CheckOnClick = true;
            this.toolStripMenuOptionsToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuOptionsToolbar.Name = "toolStripMenuOptionsToolbar";
            this.toolStripMenuOptionsToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuOptionsToolbar.Text = "Options Toolbar";
            this.toolStripMenuOptionsToolbar.Click += new System.EventHandler(this.toolStripMenuOptionsToolbar_Click);
            // 
            // toolStripMenuScaleToolbar
            // 
            this.toolStripMenuScaleToolbar.Checked = true;
            this.toolStripMenuScaleToolbar.CheckOnClick = true;
            this.toolStripMenuScaleToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuScaleToolbar.Name = "toolStripMenuScaleToolbar";
            this.toolStripMenuScaleToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuScaleToolbar.Text = "Scale Toolbar";
            this.toolStripMenuScaleToolbar.Click += new System.EventHandler(this.toolStripMenuScaleToolbar_Click);
            // 
            // toolStripMenuStatusToolbar
            // 
            this.toolStripMenuStatusToolbar.Checked = true;
            this.toolStripMenuStatusToolbar.CheckOnClick = true;
            this.toolStripMenuStatusToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuStatusToolbar.Name = "toolStripMenuStatusToolbar";
            this.toolStripMenuStatusToolbar.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuStatusToolbar.Text = "Status Toolbar";
            this.toolStripMenuStatusToolbar.Click += new System.EventHandler(this.toolStripMenuStatusToolbar_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.toolStripContainer1.BottomToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStripStatus);
            this.toolStripContainer1.ContentPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripContainer1.ContentPanel.BackgroundImage")));
            this.toolStripContainer1.ContentPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(394, 322);
            this.toolStripContainer1.LeftToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(394, 423);
            this.toolStripContainer1.TabIndex = 15;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.ContextMenuStrip = this.contextMenuStrip1;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripOptions);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripAddress);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripScale);
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripWHD);
            this.toolStripContainer1.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelTime,
            this.toolStripSeparator2,
            this.toolStripLabelStatus});
            this.toolStripStatus.Location = new System.Drawing.Point(0, 0);
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Size = new System.Drawing.Size(394, 25);
            this.toolStripStatus.Stretch = true;
            this.toolStripStatus.TabIndex = 0;
            // 
            // toolStripLabelTime
            // 
            this.toolStripLabelTime.Name = "toolStripLabelTime";
            this.toolStripLabelTime.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabelTime.Text = "20:18:33";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelStatus
            // 
            this.toolStripLabelStatus.Name = "toolStripLabelStatus";
            this.toolStripLabelStatus.Size = new System.Drawing.Size(23, 22);
            this.toolStripLabelStatus.Text = "OK";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 323);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(394, 322);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // toolStripOptions
            // 
            this.toolStripOptions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripOptions.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCheckFlip,
            this.toolStripCheckAlign});
            this.toolStripOptions.Location = new System.Drawing.Point(39, 0);
            this.toolStripOptions.Name = "toolStripOptions";
            this.toolStripOptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripOptions.Size = new System.Drawing.Size(111, 25);
            this.toolStripOptions.TabIndex = 2;
            this.toolStripOptions.TabStop = true;
            // 
            // toolStripCheckFlip
            //
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripCheckFlip)).BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckFlip.Name = "toolStripCheckFlip";
            this.toolStripCheckFlip.RealControl.AccessibleName = "toolStripCheckFlip";
            ((System.Windows.Forms.CheckBox)(this.toolStripCheckFlip.RealControl)).BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckFlip.RealControl.Checked = true;
            this.toolStripCheckFlip.RealControl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripCheckFlip.RealControl.Location = new System.Drawing.Point(9, 1);
            this.toolStripCheckFlip.RealControl.Name = "toolStripCheckBox1";
            this.toolStripCheckFlip.RealControl.Size = new System.Drawing.Size(45, 22);
            this.toolStripCheckFlip.RealControl.TabIndex = 0;
            ((System.Windows.Forms.CheckBox)(this.toolStripCheckFlip.RealControl)).Text = "Flip";
            this.toolStripCheckFlip.RealControl.UseVisualStyleBackColor = false;
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripCheckFlip)).Size = new System.Drawing.Size(45, 22);
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripCheckFlip)).Text = "Flip";
            // 
            // toolStripCheckAlign
            // 
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripCheckAlign)).BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckAlign.Name = "toolStripCheckAlign";
            this.toolStripCheckAlign.RealControl.AccessibleName = "toolStripCheckAlign";
            ((System.Windows.Forms.CheckBox)(this.toolStripCheckAlign.RealControl)).BackColor = System.Drawing.Color.Transparent;
            this.toolStripCheckAlign.RealControl.Location = new System.Drawing.Point(54, 1);
            this.toolStripCheckAlign.RealControl.Name = "toolStripCheckAlign";
            this.toolStripCheckAlign.RealControl.Size = new System.Drawing.Size(54, 22);
            this.toolStripCheckAlign.RealControl.TabIndex = 0;
            ((System.Windows.Forms.CheckBox)(this.toolStripCheckAlign.RealControl)).Text = "Align";
            this.toolStripCheckAlign.RealControl.UseVisualStyleBackColor = false;
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripCheckAlign)).Size = new System.Drawing.Size(54, 22);
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripCheckAlign)).Text = "Align";
            // 
            // toolStripAddress
            // 
            this.toolStripAddress.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripAddress.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripTextBoxAddress,
            this.toolStripButtonRefresh,
            this.toolStripSeparator4,
            this.toolStripButtonHold});
            this.toolStripAddress.Location = new System.Drawing.Point(3, 25);
            this.toolStripAddress.Name = "toolStripAddress";
            this.toolStripAddress.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripAddress.Size = new System.Drawing.Size(234, 25);
            this.toolStripAddress.TabIndex = 0;
            this.toolStripAddress.TabStop = true;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(54, 22);
            this.toolStripLabel1.Text = "Address:";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripTextBoxAddress
            // 
            this.toolStripTextBoxAddress.AutoSize = false;
            this.toolStripTextBoxAddress.Name = "toolStripTextBoxAddress";
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripTextBoxAddress)).Size = new System.Drawing.Size(108, 20);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRefresh.Text = "Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonHold
            // 
            this.toolStripButtonHold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHold.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHold.Image")));
            this.toolStripButtonHold.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonHold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHold.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.toolStripButtonHold.Name = "toolStripButtonHold";
            this.toolStripButtonHold.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHold.Text = "Hold";
            this.toolStripButtonHold.Click += new System.EventHandler(this.toolStripButtonHold_Click);
            // 
            // toolStripScale
            // 
            this.toolStripScale.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripScale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSpinScale});
            this.toolStripScale.Location = new System.Drawing.Point(3, 50);
            this.toolStripScale.Name = "toolStripScale";
            this.toolStripScale.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripScale.Size = new System.Drawing.Size(137, 26);
            this.toolStripScale.TabIndex = 3;
            this.toolStripScale.TabStop = true;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel2.Text = "Scale:";
            this.toolStripLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSpinScale
            // 
            this.toolStripSpinScale.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSpinScale.AutoSize = false;
            this.toolStripSpinScale.Name = "toolStripSpinScale";
            this.toolStripSpinScale.RealControl.AccessibleName = "toolStripSpinScale";
            ((System.Windows.Forms.UpDownBase)(this.toolStripSpinScale.RealControl)).AutoSize = true;
            this.toolStripSpinScale.RealControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripSpinScale.RealControl.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.toolStripSpinScale.RealControl.Location = new System.Drawing.Point(86, 1);
            this.toolStripSpinScale.RealControl.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.toolStripSpinScale.RealControl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.toolStripSpinScale.RealControl.Name = "toolStripSpinScale";
            this.toolStripSpinScale.RealControl.Size = new System.Drawing.Size(50, 23);
            this.toolStripSpinScale.RealControl.TabIndex = 0;
            this.toolStripSpinScale.RealControl.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripSpinScale)).Size = new System.Drawing.Size(50, 23);
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripSpinScale)).Text = "100%";
            // 
            // toolStripWHD
            // 
            this.toolStripWHD.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripWHD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxWidth,
            this.toolStripLabel3,
            this.toolStripTextBoxHeight,
            this.toolStripSeparator1,
            this.toolStripComboBoxFormat});
            this.toolStripWHD.Location = new System.Drawing.Point(140, 50);
            this.toolStripWHD.Name = "toolStripWHD";
            this.toolStripWHD.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripWHD.Size = new System.Drawing.Size(234, 25);
            this.toolStripWHD.TabIndex = 1;
            this.toolStripWHD.TabStop = true;
            // 
            // toolStripTextBoxWidth
            // 
            this.toolStripTextBoxWidth.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripTextBoxWidth.Name = "toolStripTextBoxWidth";
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripTextBoxWidth)).Size = new System.Drawing.Size(50, 25);
            this.toolStripTextBoxWidth.ToolTipText = "width";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(12, 22);
            this.toolStripLabel3.Text = "x";
            // 
            // toolStripTextBoxHeight
            // 
            this.toolStripTextBoxHeight.Name = "toolStripTextBoxHeight";
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripTextBoxHeight)).Size = new System.Drawing.Size(50, 25);
            this.toolStripTextBoxHeight.ToolTipText = "height";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBoxFormat
            // 
            this.toolStripComboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFormat.Name = "toolStripComboBoxFormat";
            ((System.Windows.Forms.ToolStripControlHost)(this.toolStripComboBoxFormat)).Size = new System.Drawing.Size(100, 25);
            // 
            // VisualMemoryControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "VisualMemoryControl";
            this.Size = new System.Drawing.Size(394, 423);
            this.Load += new System.EventHandler(this.VisualMemoryControl_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripStatus.ResumeLayout(false);
            this.toolStripStatus.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStripOptions.ResumeLayout(false);
            this.toolStripOptions.PerformLayout();
            this.toolStripAddress.ResumeLayout(false);
            this.toolStripAddress.PerformLayout();
            this.toolStripScale.ResumeLayout(false);
            this.toolStripScale.PerformLayout();
            this.toolStripSpinScale.RealControl.EndInit();
            this.toolStripWHD.ResumeLayout(false);
            this.toolStripWHD.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDownScale2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStripAddress;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxAddress;
        private System.Windows.Forms.ToolStrip toolStripScale;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStrip toolStripWHD;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxWidth;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxHeight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStripOptions;
        private System.Windows.Forms.ToolStripButton toolStripButtonHold;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFormat;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAddressToolbar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuDimensionsToolbar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuOptionsToolbar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuScaleToolbar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuStatusToolbar;
        private System.Windows.Forms.ToolStrip toolStripStatus;
        private System.Windows.Forms.ToolStripLabel toolStripLabelTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelStatus;
        private toolStripCheckBox toolStripCheckFlip;
        private toolStripCheckBox toolStripCheckAlign;
        private toolStripNumericUpDownPercent toolStripSpinScale;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    }
}
