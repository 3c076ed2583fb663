using System;
using System.Windows.Forms;

namespace BanishedLevelEditor
{
	public partial class EditorControl
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.HScrollBar = new System.Windows.Forms.HScrollBar();
			this.VScrollBar = new System.Windows.Forms.VScrollBar();
			this.Editor = new BanishedLevelEditor.Editor();
			this.SuspendLayout();
			// 
			// HScrollBar
			// 
			this.HScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.HScrollBar.Location = new System.Drawing.Point(0, 220);
			this.HScrollBar.Name = "HScrollBar";
			this.HScrollBar.Size = new System.Drawing.Size(238, 17);
			this.HScrollBar.TabIndex = 1;
			this.HScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HScrollBar_Scroll);
			this.HScrollBar.VisibleChanged += new System.EventHandler(this.HScrollBar_VisibleChanged);
			// 
			// VScrollBar
			// 
			this.VScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.VScrollBar.Location = new System.Drawing.Point(221, 0);
			this.VScrollBar.Name = "VScrollBar";
			this.VScrollBar.Size = new System.Drawing.Size(17, 220);
			this.VScrollBar.TabIndex = 2;
			this.VScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VScrollBar_Scroll);
			this.VScrollBar.VisibleChanged += new System.EventHandler(this.VScrollBar_VisibleChanged);
			// 
			// Editor
			// 
			this.Editor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Editor.Location = new System.Drawing.Point(0, 0);
			this.Editor.Name = "Editor";
			this.Editor.Operation = null;
			this.Editor.ShowGridlines = true;
			this.Editor.Size = new System.Drawing.Size(238, 237);
			this.Editor.TabIndex = 0;
			this.Editor.Text = "editor1";
			this.Editor.TopLeft = new System.Drawing.Point(0, 0);
			this.Editor.TilesChanged += new BanishedLevelEditor.Editor.TilesChangedHandler(this.Editor_TilesChanged);
			this.Editor.SizeChanged += new System.EventHandler(this.Editor_SizeChanged);
			// 
			// EditorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VScrollBar);
			this.Controls.Add(this.HScrollBar);
			this.Controls.Add(this.Editor);
			this.Name = "EditorControl";
			this.Size = new System.Drawing.Size(238, 237);
			this.SizeChanged += new System.EventHandler(this.EditorControl_SizeChanged);
			this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components;
		public Editor Editor;
		public HScrollBar HScrollBar;
		public VScrollBar VScrollBar;
	}
}
