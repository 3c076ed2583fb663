/*
 * Snapshots a grid as a plain array of tile type numbers, so later edits to the grid do not reach
 * it. Each read of Tiles builds a new TileGrid from those numbers.
 */
using System;
using BanishedLevelEditor.Tiles;

namespace BanishedLevelEditor.Operations
{
	public class HistoryState
	{
		private int[,] TileTypes { get; set; }
		public int Width { get { return TileTypes.GetLength(0); } }
		public int Height { get { return TileTypes.GetLength(1); } }
		
		public TileGrid Tiles
		{
			get
			{
				TileGrid result = new TileGrid(Width, Height);
				for(int x = 0; x < Width; x++)
				for(int y = 0; y < Height; y++)
					result[x, y] = new Tile(TileTypes[x, y]);
				return result;
			}
		}

		public HistoryState(TileGrid tiles)
		{
			TileTypes = new int[tiles.Width, tiles.Height];
			for(int x = 0; x < tiles.Width; x++)
			for(int y = 0; y < tiles.Height; y++)
				TileTypes[x, y] = tiles[x, y].Type;
		}
	}
}
