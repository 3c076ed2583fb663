namespace BanishedLevelEditor {
	partial class EditorForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showGridlinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.showGridlinesButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.expandLeftButton = new System.Windows.Forms.ToolStripButton();
			this.expandRightButton = new System.Windows.Forms.ToolStripButton();
			this.expandTopButton = new System.Windows.Forms.ToolStripButton();
			this.expandBottomButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.shrinkLeftButton = new System.Windows.Forms.ToolStripButton();
			this.shrinkRightButton = new System.Windows.Forms.ToolStripButton();
			this.shrinkTopButton = new System.Windows.Forms.ToolStripButton();
			this.shrinkBottomButton = new System.Windows.Forms.ToolStripButton();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.excavateButton = new System.Windows.Forms.ToolStripButton();
			this.EditorControl = new BanishedLevelEditor.EditorControl();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(793, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.openToolStripMenuItem.Text = "&Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.saveAsToolStripMenuItem.Text = "Save &As";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showGridlinesToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.optionsToolStripMenuItem.Text = "&Options";
			// 
			// showGridlinesToolStripMenuItem
			// 
			this.showGridlinesToolStripMenuItem.Checked = true;
			this.showGridlinesToolStripMenuItem.CheckOnClick = true;
			this.showGridlinesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showGridlinesToolStripMenuItem.Name = "showGridlinesToolStripMenuItem";
			this.showGridlinesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.showGridlinesToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
			this.showGridlinesToolStripMenuItem.Text = "Show &Gridlines";
			this.showGridlinesToolStripMenuItem.Click += new System.EventHandler(this.showGridlinesToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showGridlinesButton,
            this.toolStripSeparator1,
            this.expandLeftButton,
            this.expandRightButton,
            this.expandTopButton,
            this.expandBottomButton,
            this.toolStripSeparator2,
            this.shrinkLeftButton,
            this.shrinkRightButton,
            this.shrinkTopButton,
            this.shrinkBottomButton});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(793, 47);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// showGridlinesButton
			// 
			this.showGridlinesButton.Checked = true;
			this.showGridlinesButton.CheckOnClick = true;
			this.showGridlinesButton.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showGridlinesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.showGridlinesButton.Image = ((System.Drawing.Image)(resources.GetObject("showGridlinesButton.Image")));
			this.showGridlinesButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.showGridlinesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.showGridlinesButton.Name = "showGridlinesButton";
			this.showGridlinesButton.Size = new System.Drawing.Size(44, 44);
			this.showGridlinesButton.Text = "Show Gridlines";
			this.showGridlinesButton.Click += new System.EventHandler(this.showGridlinesButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
			// 
			// expandLeftButton
			// 
			this.expandLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.expandLeftButton.Image = ((System.Drawing.Image)(resources.GetObject("expandLeftButton.Image")));
			this.expandLeftButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.expandLeftButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.expandLeftButton.Name = "expandLeftButton";
			this.expandLeftButton.Size = new System.Drawing.Size(44, 44);
			this.expandLeftButton.Text = "Expand Left";
			this.expandLeftButton.Click += new System.EventHandler(this.expandButton_Click);
			// 
			// expandRightButton
			// 
			this.expandRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.expandRightButton.Image = ((System.Drawing.Image)(resources.GetObject("expandRightButton.Image")));
			this.expandRightButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.expandRightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.expandRightButton.Name = "expandRightButton";
			this.expandRightButton.Size = new System.Drawing.Size(44, 44);
			this.expandRightButton.Text = "Expand Right";
			this.expandRightButton.Click += new System.EventHandler(this.expandButton_Click);
			// 
			// expandTopButton
			// 
			this.expandTopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.expandTopButton.Image = ((System.Drawing.Image)(resources.GetObject("expandTopButton.Image")));
			this.expandTopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.expandTopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.expandTopButton.Name = "expandTopButton";
			this.expandTopButton.Size = new System.Drawing.Size(44, 44);
			this.expandTopButton.Text = "Expand Top";
			this.expandTopButton.Click += new System.EventHandler(this.expandButton_Click);
			// 
			// expandBottomButton
			// 
			this.expandBottomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.expandBottomButton.Image = ((System.Drawing.Image)(resources.GetObject("expandBottomButton.Image")));
			this.expandBottomButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.expandBottomButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.expandBottomButton.Name = "expandBottomButton";
			this.expandBottomButton.Size = new System.Drawing.Size(44, 44);
			this.expandBottomButton.Text = "Expand Bottom";
			this.expandBottomButton.Click += new System.EventHandler(this.expandButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
			// 
			// shrinkLeftButton
			// 
			this.shrinkLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.shrinkLeftButton.Image = ((System.Drawing.Image)(resources.GetObject("shrinkLeftButton.Image")));
			this.shrinkLeftButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.shrinkLeftButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.shrinkLeftButton.Name = "shrinkLeftButton";
			this.shrinkLeftButton.Size = new System.Drawing.Size(44, 44);
			this.shrinkLeftButton.Text = "Shrink Left";
			this.shrinkLeftButton.Click += new System.EventHandler(this.shrinkButton_Click);
			// 
			// shrinkRightButton
			// 
			this.shrinkRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.shrinkRightButton.Image = ((System.Drawing.Image)(resources.GetObject("shrinkRightButton.Image")));
			this.shrinkRightButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.shrinkRightButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.shrinkRightButton.Name = "shrinkRightButton";
			this.shrinkRightButton.Size = new System.Drawing.Size(44, 44);
			this.shrinkRightButton.Text = "Shrink Right";
			this.shrinkRightButton.Click += new System.EventHandler(this.shrinkButton_Click);
			// 
			// shrinkTopButton
			// 
			this.shrinkTopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.shrinkTopButton.Image = ((System.Drawing.Image)(resources.GetObject("shrinkTopButton.Image")));
			this.shrinkTopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.shrinkTopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.shrinkTopButton.Name = "shrinkTopButton";
			this.shrinkTopButton.Size = new System.Drawing.Size(44, 44);
			this.shrinkTopButton.Text = "Shrink Top";
			this.shrinkTopButton.Click += new System.EventHandler(this.shrinkButton_Click);
			// 
			// shrinkBottomButton
			// 
			this.shrinkBottomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.shrinkBottomButton.Image = ((System.Drawing.Image)(resources.GetObject("shrinkBottomButton.Image")));
			this.shrinkBottomButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.shrinkBottomButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.shrinkBottomButton.Name = "shrinkBottomButton";
			this.shrinkBottomButton.Size = new System.Drawing.Size(44, 44);
			this.shrinkBottomButton.Text = "Shrink Bottom";
			this.shrinkBottomButton.Click += new System.EventHandler(this.shrinkButton_Click);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excavateButton});
			this.toolStrip2.Location = new System.Drawing.Point(0, 71);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(793, 25);
			this.toolStrip2.TabIndex = 5;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// excavateButton
			// 
			this.excavateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.excavateButton.Image = ((System.Drawing.Image)(resources.GetObject("excavateButton.Image")));
			this.excavateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.excavateButton.Name = "excavateButton";
			this.excavateButton.Size = new System.Drawing.Size(56, 22);
			this.excavateButton.Text = "Excavate";
			this.excavateButton.Click += new System.EventHandler(this.excavateButton_Click);
			// 
			// EditorControl
			// 
			this.EditorControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EditorControl.Location = new System.Drawing.Point(0, 96);
			this.EditorControl.Name = "EditorControl";
			this.EditorControl.Size = new System.Drawing.Size(793, 490);
			this.EditorControl.TabIndex = 6;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "blvl";
			this.openFileDialog.Filter = "Banished Levels|*.blvl";
			this.openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
			this.openFileDialog.Title = "Open Level";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "blvl";
			this.saveFileDialog.Filter = "Banished Levels|*.blvl";
			this.saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);
			this.saveFileDialog.Title = "Save Level";
			// 
			// EditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(793, 586);
			this.Controls.Add(this.EditorControl);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.Name = "EditorForm";
			this.Text = "Level Editor";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.EditorForm_Load);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showGridlinesToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton expandLeftButton;
		private System.Windows.Forms.ToolStripButton expandRightButton;
		private System.Windows.Forms.ToolStripButton expandTopButton;
		private System.Windows.Forms.ToolStripButton expandBottomButton;
		private System.Windows.Forms.ToolStripButton excavateButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton showGridlinesButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton shrinkLeftButton;
		private System.Windows.Forms.ToolStripButton shrinkRightButton;
		private System.Windows.Forms.ToolStripButton shrinkTopButton;
		private System.Windows.Forms.ToolStripButton shrinkBottomButton;
		private EditorControl EditorControl;
		private System.Windows.Forms.ToolStrip toolStrip2;
	}
}
