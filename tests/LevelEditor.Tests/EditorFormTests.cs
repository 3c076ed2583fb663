/*
 * Tests that drive EditorForm the way a user does, from toolbar buttons, menu items, keys and
 * mouse drags, and check the grid, the title and the editor state that result. Each test writes
 * its level to a temporary file, opens a form on that file, and acts through small helpers. Keys
 * reach the editor through its protected OnKeyDown. Mouse events go straight to the active
 * operation. Grids are compared through the text LevelIO would save.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BanishedLevelEditor;
using BanishedLevelEditor.Operations;
using BanishedLevelEditor.Tiles;
using Xunit;

// History is static and shared by every form, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LevelEditor.Tests
{
	/// <summary>
	/// Drives EditorForm as a user does. A modified form is never closed, because closing it asks
	/// to save in a modal box.
	/// </summary>
	public class EditorFormTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own file name, and
		/// Dispose removes that file.
		/// </summary>
		private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".blvl");
		/// <summary>
		/// Null when a test never opens a form, which Dispose allows for.
		/// </summary>
		private EditorForm form;

		private void Start(TileGrid level)
		{
			// The level goes through LevelIO before the form loads it, so the grid the form shows
			// is what LoadLevel reads back.
			LevelIO.SaveLevel(path, level);
			form = new EditorForm(path);
			// The form is shown rather than run modally, so the test keeps control and can drive
			// it directly.
			form.Show();
		}

		/// <summary>
		/// Controls are found by their Name key in the form's Controls collection.
		/// </summary>
		private EditorControl EditorControl { get { return (EditorControl)form.Controls["EditorControl"]; } }
		private Editor Editor { get { return EditorControl.Editor; } }
		private TileGrid Tiles { get { return Editor.Tiles; } }

		private void Click(string button)
		{
			// The button is looked up on both tool strips and clicked on whichever holds it; a
			// strip without it returns null and is skipped.
			foreach(string strip in new[] { "toolStrip1", "toolStrip2" })
			{
				ToolStripItem item = ((ToolStrip)form.Controls[strip]).Items[button];
				if(item != null)
					item.PerformClick();
			}
		}
		private ToolStripMenuItem MenuItem(string menu, string item)
		{
			var top = (ToolStripMenuItem)((MenuStrip)form.Controls["menuStrip"]).Items[menu];
			return (ToolStripMenuItem)top.DropDownItems[item];
		}
		private void Save() { MenuItem("fileToolStripMenuItem", "saveToolStripMenuItem").PerformClick(); }
		private void Key(Keys keys)
		{
			// OnKeyDown is protected, so reflection calls it on the editor, and shortcuts such as
			// Ctrl+Z run without keyboard focus.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Editor, new object[] { new KeyEventArgs(keys) });
		}
		/// <summary>
		/// Mouse events bypass the control and go to the current operation, so x and y are pixels
		/// in the editor's view.
		/// </summary>
		private void Press(MouseButtons button, int x, int y) { Editor.Operation.OnMouseDown(new MouseEventArgs(button, 1, x, y, 0)); }
		private void MoveTo(MouseButtons button, int x, int y) { Editor.Operation.OnMouseMove(new MouseEventArgs(button, 0, x, y, 0)); }
		private void Release(MouseButtons button, int x, int y) { Editor.Operation.OnMouseUp(new MouseEventArgs(button, 1, x, y, 0)); }
		private Color OutlineAt(int x, int y)
		{
			// Only the operation's overlay is painted onto a fresh bitmap the size of the editor,
			// so the pixel that is read comes from the drag outline, not from tiles.
			using(var bitmap = new Bitmap(Editor.Width, Editor.Height))
			{
				using(Graphics g = Graphics.FromImage(bitmap))
					Editor.Operation.OnPaint(g);
				return bitmap.GetPixel(x, y);
			}
		}
		/// <summary>
		/// Each row of the save text becomes one line, and the header line holds the width and
		/// height.
		/// </summary>
		private static string Text(TileGrid grid) { return string.Join("\n", LevelIO.TileGridToString(grid)); }

		public void Dispose()
		{
			if(form != null)
				form.Dispose();
			// File.Delete does not throw when the file was never written, as in the test that
			// opens a blank form.
			File.Delete(path);
		}

		[Fact]
		public void StartsOnAnEmptyGridWithGridlinesAndTheExcavateTool()
		{
			form = new EditorForm();
			form.Show();
			Assert.Equal("Level Editor", form.Text);
			Assert.Equal(Text(new TileGrid(10, 10)), Text(Tiles));
			Assert.True(Editor.ShowGridlines);
			Assert.IsType<ExcavateOperation>(Editor.Operation);
		}

		[Fact]
		public void StartsOnALevelFileAndNamesItInTheTitle()
		{
			var level = new TileGrid(3, 2);
			level[1, 1] = Tile.Floor;
			level[2, 0] = Tile.Pillar;
			Start(level);
			Assert.Equal("Level Editor - " + Path.GetFileName(path), form.Text);
			Assert.Equal(Text(level), Text(Tiles));
		}

		[Fact]
		public void SaveWritesTheLevelAndClearsTheMarker()
		{
			Start(new TileGrid(2, 2));
			// Any change appends "*" to the title.
			Click("expandRightButton");
			Assert.EndsWith("*", form.Text);
			Save();
			Assert.False(form.Text.EndsWith("*"));
			// Expanding right made the grid 3 wide, and the new column is empty '.'.
			Assert.Equal(new[] { "3 2", "...", "..." }, File.ReadAllLines(path));
		}

		[Fact]
		public void NewGivesAFreshGridAndResetsHistory()
		{
			Start(new TileGrid(3, 3));
			Click("expandRightButton");
			// The undo leaves a redo available, and New must clear it.
			Key(Keys.Control | Keys.Z);
			MenuItem("fileToolStripMenuItem", "newToolStripMenuItem").PerformClick();
			Assert.Equal("Level Editor", form.Text);
			Assert.Equal(Text(new TileGrid(10, 10)), Text(Tiles));
			Assert.False(History.IsRedoAvailable);
		}

		[Fact]
		public void DiggingMakesFloorInsideTheBorderWithWallsAround()
		{
			Start(new TileGrid(6, 5));
			Click("excavateButton");
			// From tile (0, 0), which is kept one tile inside the border, to tile (3, 2).
			Press(MouseButtons.Left, 5, 5);
			MoveTo(MouseButtons.Left, 190, 130);
			// A left-button drag outlines the dig area in blue.
			Assert.Equal(Color.Blue.ToArgb(), OutlineAt(60, 90).ToArgb());
			Release(MouseButtons.Left, 190, 130);
			// Floor fills columns 1 to 3 of rows 1 and 2, and walls ring it with corners. Row 4
			// and column 5 stay empty.
			Assert.Equal(new[] {
				"6 5",
				"|CC_DR|W_D|W_D|W_D|CC_DL.",
				"|W_R###|W_L.",
				"|W_R###|W_L.",
				"|CC_UR|W_U|W_U|W_U|CC_UL.",
				"......" }, LevelIO.TileGridToString(Tiles));
		}

		[Fact]
		public void FillingInTurnsFloorBackIntoWallAndEscapeDropsTheDrag()
		{
			var level = new TileGrid(5, 3);
			level[1, 1] = level[2, 1] = level[3, 1] = Tile.Floor;
			Start(level);
			Press(MouseButtons.Left, 70, 70);
			// Escape drops the pressed drag, so the release changes nothing and the floor stays
			// without walls.
			Key(Keys.Escape);
			Release(MouseButtons.Left, 70, 70);
			Assert.Equal(Text(level), Text(Tiles));
			// The right button fills, and its outline is red.
			Press(MouseButtons.Right, 190, 70);
			Assert.Equal(Color.Red.ToArgb(), OutlineAt(180, 90).ToArgb());
			Release(MouseButtons.Right, 190, 70);
			// Only tile (3, 1) is filled. Walls are recomputed only around it, so (1, 0) stays
			// empty even though it borders floor.
			Assert.Equal(new[] { "5 3", "..|W_D|CC_DL.", ".##|W_L.", "..|W_U|CC_UL." }, LevelIO.TileGridToString(Tiles));
		}

		[Fact]
		public void ExpandAddsOneColumnOrRowOnEachSide()
		{
			var level = new TileGrid(1, 1);
			level[0, 0] = Tile.Floor;
			Start(level);
			Click("expandLeftButton");
			Click("expandTopButton");
			Click("expandRightButton");
			Click("expandBottomButton");
			// Every expand adds empty tiles, which leaves the floor at the centre of a 3 by 3
			// grid.
			Assert.Equal(new[] { "3 3", "...", ".#.", "..." }, LevelIO.TileGridToString(Tiles));
		}

		[Fact]
		public void ShrinkRemovesOneColumnOrRowOnEachSideButNeverBelowOneByOne()
		{
			var level = new TileGrid(3, 3);
			level[1, 1] = Tile.Floor;
			Start(level);
			Click("shrinkLeftButton");
			Click("shrinkTopButton");
			Assert.Equal(new[] { "2 2", "#.", ".." }, LevelIO.TileGridToString(Tiles));
			Click("shrinkRightButton");
			Click("shrinkBottomButton");
			// The grid is now 1 by 1. The shrinks that follow change nothing and push no history
			// entry.
			int index = History.CurrentIndex;
			Click("shrinkLeftButton");
			Click("shrinkTopButton");
			Assert.Equal(new[] { "1 1", "#" }, LevelIO.TileGridToString(Tiles));
			Assert.Equal(index, History.CurrentIndex);
		}

		[Fact]
		public void UndoAndRedoStepThroughDigsAndResizes()
		{
			Start(new TileGrid(4, 4));
			string start = Text(Tiles);
			Press(MouseButtons.Left, 70, 70);
			Release(MouseButtons.Left, 70, 70);
			string dug = Text(Tiles);
			Click("expandRightButton");
			string expanded = Text(Tiles);
			Key(Keys.Control | Keys.Z);
			Assert.Equal(dug, Text(Tiles));
			Key(Keys.Control | Keys.Z);
			Assert.Equal(start, Text(Tiles));
			Key(Keys.Control | Keys.Y);
			Key(Keys.Control | Keys.Y);
			Assert.Equal(expanded, Text(Tiles));
			// The restored grid's own changes still reach the editor's listeners.
			int changes = 0;
			Editor.TilesChanged += sender => changes++;
			Press(MouseButtons.Left, 70, 70);
			Release(MouseButtons.Left, 70, 70);
			Assert.NotEqual(0, changes);
		}

		[Fact]
		public void MarkerShowsExactlyWhileTheGridDiffersFromTheLastSave()
		{
			Start(new TileGrid(2, 2));
			Click("expandRightButton");
			Click("expandRightButton");
			Key(Keys.Control | Keys.Z);
			Assert.EndsWith("*", form.Text);
			Save();
			Click("expandBottomButton");
			Assert.EndsWith("*", form.Text);
			Key(Keys.Control | Keys.Z);
			Assert.Equal("Level Editor - " + Path.GetFileName(path), form.Text);
			// A new action after undoing past the save drops the saved state, so the marker stays.
			Key(Keys.Control | Keys.Z);
			Click("expandTopButton");
			Key(Keys.Control | Keys.Z);
			Assert.EndsWith("*", form.Text);
		}

		[Fact]
		public void GridlinesToggleFromMenuAndButtonInStep()
		{
			Start(new TileGrid(2, 2));
			ToolStripMenuItem menu = MenuItem("optionsToolStripMenuItem", "showGridlinesToolStripMenuItem");
			var button = (ToolStripButton)((ToolStrip)form.Controls["toolStrip1"]).Items["showGridlinesButton"];
			menu.PerformClick();
			Assert.False(Editor.ShowGridlines);
			Assert.False(button.Checked);
			button.PerformClick();
			Assert.True(Editor.ShowGridlines);
			Assert.True(menu.Checked);
		}

		[Fact]
		public void ScrollBarsAppearForALargeMapAndMoveTheView()
		{
			Start(new TileGrid(40, 40));
			HScrollBar bar = EditorControl.HScrollBar;
			Assert.True(bar.Visible);
			Assert.True(EditorControl.VScrollBar.Visible);
			// A WinForms scroll bar reaches at most Maximum - LargeChange + 1, so the scroll range
			// is the map's pixel width less the view's width.
			Assert.Equal(40 * Tile.Size - Editor.Width, bar.Maximum - bar.LargeChange + 1);
			bar.Value = 130;
			// Setting Value alone does not raise Scroll, so OnScroll is called to run the Scroll
			// handlers as a user drag would.
			typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 130) });
			// Pixel 10 plus the offset of 130 gives map x 140, which falls in column 2.
			Assert.Equal(new Point(2, 0), Editor.GetTileCoordAt(10, 10));
		}
	}
}
