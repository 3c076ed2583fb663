using System;
using System.Windows.Forms;

namespace BanishedLevelEditor
{
	public partial class EditorControl : UserControl
	{
		public EditorControl()
		{
			InitializeComponent();

			// Invalidating this control repaints the map and both scroll bars together.
			Invalidated += new InvalidateEventHandler(EditorControl_Invalidated);
		}
		private void EditorControl_Invalidated(object sender, InvalidateEventArgs e)
		{
			Editor.Invalidate();
			HScrollBar.Invalidate();
			VScrollBar.Invalidate();
		}
		
		private void HScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			Editor.TopLeft = new System.Drawing.Point(HScrollBar.Value, Editor.TopLeft.Y);
			Editor.Invalidate();
		}
		private void VScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			Editor.TopLeft = new System.Drawing.Point(Editor.TopLeft.X, VScrollBar.Value);
			Editor.Invalidate();
		}

		private void HScrollBar_VisibleChanged(object sender, EventArgs e)
		{
			if(!HScrollBar.Visible)
			{
				// A hidden bar is reset to 0 and the view moved back to that edge, since no bar
				// remains to scroll back with.
				HScrollBar.Value = 0;
				Editor.TopLeft = new System.Drawing.Point(0, Editor.TopLeft.Y);
			}
			HScrollBar.Invalidate();
		}
		private void VScrollBar_VisibleChanged(object sender, EventArgs e)
		{
			if (!VScrollBar.Visible)
			{
				VScrollBar.Value = 0;
				Editor.TopLeft = new System.Drawing.Point(Editor.TopLeft.X, 0);
			}
			VScrollBar.Invalidate();
		}

		private void EditorControl_SizeChanged(object sender, EventArgs e)
		{
			Editor_SizeChanged(Editor, new EventArgs());
		}
		/// <summary>
		/// A replaced grid may have another size, so the scroll bars are recomputed.
		/// </summary>
		private void Editor_TilesChanged(Editor sender)
		{
			Editor_SizeChanged(Editor, new EventArgs());
		}

		/// <summary>
		/// Each bar shows only when the map is wider or taller than the view. A bar's value stops at
		/// Maximum - LargeChange + 1, so Maximum is set for that end to be the overflow, or 0 when
		/// there is none. A 10-tile map of 600 pixels in a 238-pixel view gives 362, and Maximum 371.
		/// A wider view or a smaller grid lowers Maximum, which clamps the bar's value, so the view
		/// is moved to the values.
		/// </summary>
		private void Editor_SizeChanged(object sender, EventArgs e)
		{
			HScrollBar.Visible = Editor.Tiles.Width * Tiles.Tile.Size > Editor.Width;
			VScrollBar.Visible = Editor.Tiles.Height * Tiles.Tile.Size > Editor.Height;

			HScrollBar.Minimum = VScrollBar.Minimum = 0;
			HScrollBar.Maximum = Math.Max(0, Editor.Tiles.Width * Tiles.Tile.Size - Editor.Width) + HScrollBar.LargeChange - 1;
			VScrollBar.Maximum = Math.Max(0, Editor.Tiles.Height * Tiles.Tile.Size - Editor.Height) + VScrollBar.LargeChange - 1;
			Editor.TopLeft = new System.Drawing.Point(HScrollBar.Value, VScrollBar.Value);
		}
	}
}
