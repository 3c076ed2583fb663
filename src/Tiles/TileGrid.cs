/*
 * Holds a rectangular grid of tiles indexed by column then row, and raises TilesChanged when the
 * whole array is replaced or a single cell is set. Reads outside the grid return the default tile
 * and writes outside it are ignored. GetWallType chains GetSurroundingFloor into
 * WallTypeLookupTable, so a wall tile is chosen from the eight neighbours, with edge cells read as
 * the default tile.
 */
using System;
namespace BanishedLevelEditor.Tiles
{
    public class TileGrid
    {
        public static Tile DefaultTile { get => Tile.Empty; }

        /// <summary>
        /// Each access builds a new 10 by 10 grid, so callers never share one instance.
        /// </summary>
        public static TileGrid DefaultGrid { get => new TileGrid(10, 10); }

        private Tile[,] _tiles;
        public Tile[,] Tiles { get => _tiles; set { _tiles = value; if (TilesChanged != null) TilesChanged(); } }

        public TileGrid(int width, int height)
        {
            // Assigning through the property raises TilesChanged, but no handler can be attached
            // yet during construction.
            Tiles = new Tile[width, height];

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    Tiles[x, y] = DefaultTile;
                }
            }
        }

        public delegate void TilesChangedHandler();
        public event TilesChangedHandler TilesChanged;
        /// <summary>
        /// Width is dimension 0 (x) and Height is dimension 1 (y).
        /// </summary>
        public int Width { get => Tiles.GetLength(0); }
        public int Height { get => Tiles.GetLength(1); }

        public Tile this[int x, int y]
        {
            // For example, this[-1, 0] returns DefaultTile instead of throwing.
            get { 
                try { 
                    return Tiles[x, y];
                } catch (IndexOutOfRangeException)
                {
                    return TileGrid.DefaultTile;
                } 
            }
            set {
                try
                {
                   Tiles[x, y] = value;
                    // The event fires only after a successful write; an out-of-range write skips
                    // it.
                    if (TilesChanged != null) TilesChanged();
               } catch (IndexOutOfRangeException){ }
            }
        }



        [System.Diagnostics.DebuggerNonUserCode]
        public TileGrid DeepClone()
        {
            var clone = new TileGrid(Width, Height);
            for (int x = 0; x < Width; x++)
            {
                for (int y = 0; y < Height; y++)
                {
                    // Copying goes through the indexer, so bounds are checked per cell.
                    clone[x, y] = this[x, y];
                }
            }
            return clone;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public bool IsFloor(int x, int y) { return this[x, y] == Tile.Floor; }

        [System.Diagnostics.DebuggerNonUserCode]
        public FloorMatrix GetSurroundingFloor(int x, int y)
        {
            // Argument order is the row above from left to right, then left and right on the same
            // row, then the row below; the centre cell is left out.
            return new FloorMatrix(
                IsFloor(x - 1, y - 1),
                IsFloor(x, y - 1),
                IsFloor(x + 1, y - 1),
                IsFloor(x - 1, y),
                IsFloor(x + 1, y),
                IsFloor(x - 1, y + 1),
                IsFloor(x, y + 1),
                IsFloor(x + 1, y + 1)
            );
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public Tile GetWallType(int x, int y)
        {
            var matrix = GetSurroundingFloor(x, y);
            var t = WallTypeLookupTable.Get(matrix);

            // A lookup result of -1 means no wall pattern matched; any other value indexes
            // Tile.Tiles.
            if (t == -1) return Tile.Empty;
            return Tile.Tiles[t];
        }
    }
}
