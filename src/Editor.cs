/*
 * A control that paints a grid of 60-pixel tiles, shifted by the TopLeft scroll offset. It passes
 * mouse input to the current Operation and handles Escape, Ctrl+Z and Ctrl+Y itself. Mouse-down
 * and mouse-up repaint after the Operation has run, and the Operation then draws its own overlay
 * above the tiles. Undo and redo put back a whole grid from History through the Tiles setter. That
 * setter raises TilesChanged, so the hosting EditorControl rebuilds its scroll bars.
 */
using System.Windows.Forms;
using System.Drawing;
using BanishedLevelEditor.Tiles;
using BanishedLevelEditor.Operations;

namespace BanishedLevelEditor
{
	public class Editor : Control
	{
		private const int DefaultGridSize = 10;
		private const int DefaultGridWidth = 10;
		private const int DefaultGridHeight = 10;

		private TileGrid _tiles;
		public TileGrid Tiles
		{
			get { return _tiles; }
			// Raising TilesChanged here lets EditorControl resize its scroll bars when the grid is
			// replaced. Each new grid's own changes are forwarded too.
			set
			{
				_tiles = value;
				_tiles.TilesChanged += new TileGrid.TilesChangedHandler(this.OnTilesChanged);
				if(TilesChanged != null)
					TilesChanged(this);
			}
		}
		public delegate void TilesChangedHandler(Editor sender);
		public event TilesChangedHandler TilesChanged;
		
		private Operation _operation;
		public Operation Operation
		{
			get { return _operation; }
			set
			{
				_operation = value;
				if(OperationChanged != null)
					OperationChanged(this);
			}
		}
		public delegate void OperationChangedHandler(Editor sender);
		public event OperationChangedHandler OperationChanged;


		private bool _showGridlines;
		public bool ShowGridlines { get { return _showGridlines; }
									set { _showGridlines = value; if(ShowGridlinesChanged != null) ShowGridlinesChanged(this); } }
		public delegate void ShowGridlinesChangedHandler(Editor sender);
		public event ShowGridlinesChangedHandler ShowGridlinesChanged;
		
		/// <summary>
		/// Pixel offset of the visible area within the whole map. Painting subtracts it and
		/// GetTileCoordAt adds it back. EditorControl sets it from its scroll bar values.
		/// </summary>
		public Point TopLeft { get; set; }

		public Editor() : this(DefaultGridWidth, DefaultGridHeight) { }
		public Editor(int width, int height)
		{
			Tiles = new TileGrid(width, height);

			// Opaque and AllPaintingInWmPaint stop the background from being erased first, so
			// OnPaint clears to black itself. Double buffering keeps a full repaint from
			// flickering.
			SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.Opaque |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer,
				true);

			ShowGridlines = true;
		}

		private void OnTilesChanged()
		{
			if(TilesChanged != null)
				TilesChanged(this);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.Clear(Color.Black);

			// Tiles whose pixel span lies outside the view are skipped. For example, with
			// TopLeft.X 130, column 1 (pixels 60 to 120) is skipped, because 120 < 130, and column
			// 2 is drawn at x = -10.
			for(int gx = 0; gx < Tiles.Width; gx++)
			for(int gy = 0; gy < Tiles.Height; gy++)
			{
				if((gx + 1) * Tile.Size < TopLeft.X)
					continue;
				if((gy + 1) * Tile.Size < TopLeft.Y)
					continue;
				if(gx * Tile.Size >= TopLeft.X + Width)
					continue;
				if(gy * Tile.Size >= TopLeft.Y + Height)
					continue;

				// The Empty tile has a null image, so only the black background and the gridline
				// show for it.
				Image tileImage = Tiles[gx, gy].Image;
				if(tileImage != null)
					e.Graphics.DrawImage(tileImage, new Point(gx * Tile.Size - TopLeft.X, gy * Tile.Size - TopLeft.Y));

				if(ShowGridlines)
					e.Graphics.DrawRectangle(Pens.White, new Rectangle(gx * Tile.Size - TopLeft.X, gy * Tile.Size - TopLeft.Y, Tile.Size, Tile.Size));
			}

			if(Operation != null)
				Operation.OnPaint(e.Graphics);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// Taking focus here lets the later key presses reach OnKeyDown.
			Select();
			Focus();

			if(Operation != null)
				Operation.OnMouseDown(e);

			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if(Operation != null)
				Operation.OnMouseUp(e);
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if(Operation != null)
				Operation.OnMouseMove(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if(e.KeyCode == Keys.Escape || e.KeyData == Keys.Escape)
				AbortOperation();
			else if(e.KeyCode == Keys.Z && e.Control)
				Undo();
			else if(e.KeyCode == Keys.Y && e.Control)
				Redo();
		}

		private void AbortOperation()
		{
			if(Operation != null)
				Operation.Abort();
		}

		private void Undo()
		{
			if(History.IsUndoAvailable)
				SetToHistoryState(History.Undo());
		}
		private void Redo()
		{
			if(History.IsRedoAvailable)
				SetToHistoryState(History.Redo());
		}
		/// <summary>
		/// Assigning through Tiles raises TilesChanged, so the scroll bar ranges are recomputed for
		/// the size of the restored grid.
		/// </summary>
		private void SetToHistoryState(HistoryState state)
		{
			Tiles = state.Tiles.DeepClone();
			Invalidate();
		}

		/// <summary>
		/// The result is not clamped to the grid, so callers must check it. For example, px 50 with
		/// TopLeft.X 130 gives 180 / 60 = column 3.
		/// </summary>
		public Point GetTileCoordAt(int px, int py)
		{
			return new Point((px + TopLeft.X) / Tile.Size, (py + TopLeft.Y) / Tile.Size);
		}
		/// <summary>
		/// This is the inverse of GetTileCoordAt: column 3 with TopLeft.X 130 gives x = 180 - 130 =
		/// 50.
		/// </summary>
		public Point GetTileLoc(int tileX, int tileY)
		{
			return new Point(tileX * Tile.Size - TopLeft.X, tileY * Tile.Size - TopLeft.Y);
		}
	}
}
