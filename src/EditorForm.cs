/*
 * Runs the editor's main window: it wires the menu and toolbar to the editor control, grows or
 * shrinks the tile grid one column or row at a time, and tracks the current file and its unsaved
 * state in the title bar. Each grid resize and each New or Open also goes through History. The
 * field historyIndex holds History.CurrentIndex as it stood at the last save, new or load. The
 * History event handlers compare that index with the current one to set LevelModified. New, Open
 * and closing the window ask to save first when the level is modified.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BanishedLevelEditor.Operations;
using BanishedLevelEditor.Tiles;

namespace BanishedLevelEditor {
	public partial class EditorForm : Form {
		private const string TITLE_STRING = "Level Editor";

		private enum Expansion { Left, Right, Top, Bottom }

		/// <summary>
		/// Each read builds a new ExcavateOperation bound to the control's current Editor.
		/// </summary>
		private Operation DefaultOperation {
			get { return new ExcavateOperation(EditorControl.Editor); }
		}

		public EditorForm() {
			InitializeComponent();
			History.Reset(new HistoryState(EditorControl.Editor.Tiles));
			EditorControl.Editor.Operation = DefaultOperation;
			History.OnActionDone+=History_ActionDone;
			History.OnActionUndone += History_ActionUndone;
			History.OnActionRedone += History_ActionRedone;
			History.OnHistoryTreeModified += History_TreeModified;
			// The FilePath setter calls SetTitle, so this also sets the title to plain
			// TITLE_STRING, since LevelModified is still false.
			FilePath = "";
		}
		/// <summary>
		/// The full constructor runs first, so History and its handlers exist before the file
		/// loads. A failed load only shows a message and keeps the starting grid.
		/// </summary>
		public EditorForm(string filePath) : this() { Open(filePath); }

		private void EditorForm_Load(object sender, EventArgs e) {
			// Only the menu item is synced here; the toolbar button keeps its designer-set checked
			// state.
			showGridlinesToolStripMenuItem.Checked=EditorControl.Editor.ShowGridlines;
		}

		private void showGridlinesToolStripMenuItem_Click(object sender, EventArgs e) { ToggleGridlines(); }
		private void showGridlinesButton_Click(object sender, EventArgs e) { ToggleGridlines(); }
		/// <summary>
		/// Both the menu item and the button use CheckOnClick, so the clicked one has already
		/// flipped itself. The last line sets both from the editor's value so they stay in
		/// agreement.
		/// </summary>
		private void ToggleGridlines() {
			Editor editor = EditorControl.Editor;
			editor.ShowGridlines=!editor.ShowGridlines;
			EditorControl.Invalidate();
			showGridlinesToolStripMenuItem.Checked=showGridlinesButton.Checked=EditorControl.Editor.ShowGridlines;
		}

		private void excavateButton_Click(object sender, EventArgs e) {
			EditorControl.Editor.Operation = new ExcavateOperation(EditorControl.Editor);
		}

		/// <summary>
		/// A single handler serves all four expand buttons, and the sender picks the direction.
		/// </summary>
		private void expandButton_Click(object sender, EventArgs e) {
			if(sender==expandLeftButton) Expand(Expansion.Left);
			else if(sender==expandRightButton) Expand(Expansion.Right);
			else if(sender==expandTopButton) Expand(Expansion.Top);
			else if(sender==expandBottomButton) Expand(Expansion.Bottom);
			EditorControl.Invalidate();
		}

		private void shrinkButton_Click(object sender, EventArgs e) {
			if(sender==shrinkLeftButton) Shrink(Expansion.Left);
			else if(sender==shrinkRightButton) Shrink(Expansion.Right);
			else if(sender==shrinkTopButton) Shrink(Expansion.Top);
			else if(sender==shrinkBottomButton) Shrink(Expansion.Bottom);
			EditorControl.Invalidate();
		}

		/// <summary>
		/// Builds a grid one wider or taller and fills the new edge with DefaultTile. For Left and
		/// Top the old tiles shift by one: with width 3, Left copies old x 0..2 to new x 1..3 and
		/// fills column 0.
		/// </summary>
		private void Expand(Expansion direction) {
			int width = EditorControl.Editor.Tiles.Width, height = EditorControl.Editor.Tiles.Height;
			TileGrid oldGrid = EditorControl.Editor.Tiles;
			TileGrid newGrid = new TileGrid(width+(direction==Expansion.Left||direction==Expansion.Right? 1:0), height+(direction==Expansion.Top||direction==Expansion.Bottom? 1:0));
			for(int x = 0; x<width; x++) {
				for(int y = 0; y<height; y++) {
					switch(direction) {
						case Expansion.Left: newGrid[x+1, y]=oldGrid[x, y]; break;
						case Expansion.Top: newGrid[x, y+1]=oldGrid[x, y]; break;
						default: newGrid[x, y]=oldGrid[x, y]; break;
					}
				}
			}
			if(direction==Expansion.Left||direction==Expansion.Right) {
				// The value width is the new last column, because the new width is width+1.
				// Growing Right from width 3 fills column 3.
				for(int y = 0; y<height; y++) newGrid[direction==Expansion.Left? 0:width, y]=TileGrid.DefaultTile;
			}
			else for(int x = 0; x<width; x++) newGrid[x, direction==Expansion.Top? 0:height]=TileGrid.DefaultTile;
			EditorControl.Editor.Tiles=newGrid;
			History.Do(new HistoryState(newGrid));
		}

		/// <summary>
		/// Left and Top drop the first column or row by reading at offset +1; Right and Bottom keep
		/// only the first newWidth or newHeight entries. With width 4, Left maps old x 1..3 to new
		/// x 0..2.
		/// </summary>
		private void Shrink(Expansion direction) {
			int width = EditorControl.Editor.Tiles.Width, height = EditorControl.Editor.Tiles.Height;
			TileGrid oldGrid = EditorControl.Editor.Tiles;
			int newWidth=width, newHeight=height;
			if(direction==Expansion.Left||direction==Expansion.Right) --newWidth;
			if(direction==Expansion.Top||direction==Expansion.Bottom) --newHeight;
			// The grid never shrinks below 1x1, and the early return records no History step.
			if(newWidth<1||newHeight<1) return;
			TileGrid newGrid = new TileGrid(newWidth, newHeight);
			for(int x = 0; x<newWidth; x++) {
				for(int y = 0; y<newHeight; y++) {
					switch(direction) {
						case Expansion.Left: newGrid[x, y]=oldGrid[x+1, y]; break;
						case Expansion.Top: newGrid[x, y]=oldGrid[x, y+1]; break;
						default: newGrid[x, y]=oldGrid[x, y]; break;
					}
				}
			}
			EditorControl.Editor.Tiles=newGrid;
			History.Do(new HistoryState(newGrid));
		}

		#region Level/Title Management
		private string _filePath = "";
		private string FilePath { get { return _filePath; } set { _filePath=value; SetTitle(); } }

		private bool _levelModified;
		private bool LevelModified { get { return _levelModified; } set { _levelModified=value; SetTitle(); } }

		private void SetTitle() {
			string title = TITLE_STRING;
			if(FilePath!="") title+=" - "+FilePath.SafeFileName();
			if(LevelModified) title+="*";
			Text=title;
		}

		/// <summary>
		/// The level counts as modified whenever History's current index differs from this value,
		/// so undoing back to the saved point clears the asterisk.
		/// </summary>
		int historyIndex;
		private void History_ActionDone() { LevelModified=historyIndex!=History.CurrentIndex; }
		private void History_ActionUndone() { LevelModified=historyIndex!=History.CurrentIndex; }
		private void History_ActionRedone() { LevelModified=historyIndex!=History.CurrentIndex; }
		/// <summary>
		/// When the saved index lies beyond the current one after a tree change, it is set to -1.
		/// After that, no later index matches it, and the level stays marked modified until the
		/// next save.
		/// </summary>
		private void History_TreeModified() { if(historyIndex>History.CurrentIndex) historyIndex=-1; }
		#endregion
		#region File Level operations
		private void saveToolStripMenuItem_Click(object sender, EventArgs e) { Save(); }
		private void openToolStripMenuItem_Click(object sender, EventArgs e) { Open(); }
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) { SaveAs(); }
		private void newToolStripMenuItem_Click(object sender, EventArgs e) {
			New();
			EditorControl.Invalidate();
		}
		/// <summary>
		/// Only Cancel is tested by askToSave. None comes back after a real write, and Save comes
		/// back when the dialog ends with neither OK nor Cancel.
		/// </summary>
		private enum SaveResult { Cancel = 0, Save = 1, None = 2 }
		private SaveResult Save() {
			// With no path, the call goes through SaveAs, which sets FilePath and calls Save
			// again. The recursion therefore ends on this branch.
			if(FilePath!="") {
				LevelIO.SaveLevel(FilePath, EditorControl.Editor.Tiles);
				LevelModified=false;
				historyIndex=History.CurrentIndex;
				return SaveResult.None;
			}
			return SaveAs();
		}
		private SaveResult SaveAs() {
			var response = saveFileDialog.ShowDialog();
			if(response==DialogResult.OK) {
				FilePath=saveFileDialog.FileName;
				return Save();
			}
			else if(response==DialogResult.Cancel) {
				return SaveResult.Cancel;
			}
			return SaveResult.Save;
		}
		private void New() {
			// askToSave returns true when the user aborted, and then nothing is replaced.
			if(LevelModified&&askToSave()) return;
			EditorControl.Editor.Tiles=TileGrid.DefaultGrid;
			FilePath="";
			LevelModified=false;
			// After a History reset, 0 is taken as the current position, so the fresh level reads
			// as unmodified.
			historyIndex=0;
			EditorControl.Invalidate();
			History.Reset(new HistoryState(EditorControl.Editor.Tiles));
		}
		/// <summary>
		/// This overload does not prompt to save. If LoadLevel throws, Tiles is never assigned, so
		/// the grid, path and history stay as they were.
		/// </summary>
		private void Open(string filePath) {
			try {
				EditorControl.Editor.Tiles=LevelIO.LoadLevel(filePath);
				FilePath=filePath;
				LevelModified=false;
				historyIndex=0;
				EditorControl.Invalidate();
				History.Reset(new HistoryState(EditorControl.Editor.Tiles));
			}
			catch(Exception e) {
				MessageBox.Show("An error occurred:\n\""+e.Message+"\"", TITLE_STRING, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void Open() {
			if(LevelModified&&askToSave()) return;
			try {
				// Cancelling the dialog changes nothing.
				if(openFileDialog.ShowDialog()==DialogResult.OK) {
					EditorControl.Editor.Tiles=LevelIO.LoadLevel(openFileDialog.FileName);
					FilePath=openFileDialog.FileName;
					LevelModified=false;
					historyIndex=0;
					EditorControl.Invalidate();
					History.Reset(new HistoryState(EditorControl.Editor.Tiles));
				}
			}
			catch(Exception e) {
				MessageBox.Show("An error occurred:\n\""+e.Message+"\"", TITLE_STRING, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Returns true when the caller must abort, which happens on Cancel or on Yes followed by a
		/// cancelled Save As dialog. Choosing No returns false without saving.
		/// </summary>
		private bool askToSave(string prompt = "Do you want to save your work?") {
			switch(MessageBox.Show(prompt, TITLE_STRING, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
				case DialogResult.Yes: {
					SaveResult r = Save();
					if(r==SaveResult.Cancel) return true;
					break;
				}
				case DialogResult.Cancel: return true;
			}
			return false;
		}
		protected override void OnFormClosing(FormClosingEventArgs e) {
			// Cancelling the prompt cancels the closing, so the editor stays open with its level.
			if(LevelModified&&askToSave("Do you want to save your work before exiting?")) e.Cancel=true;
			base.OnFormClosing(e);
		}
		protected override void Dispose(bool disposing) {
			if(disposing&&(components!=null)) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
	internal static class StringSafeFileNameMixin {
		/// <summary>
		/// Returns the text after the last '/' or '\'. For example, "maps/a.blvl" gives "a.blvl", a
		/// path without separators is returned unchanged, and a trailing separator gives "".
		/// </summary>
		public static string SafeFileName(this string path) {
			if(path.Contains("/")||path.Contains("\\")) return path.Substring(path.LastIndexOfAny(new[] { '/', '\\' })+1);
			return path;
		}
	}
}
