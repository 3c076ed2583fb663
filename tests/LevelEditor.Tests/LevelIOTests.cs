using System.IO;
using BanishedLevelEditor;
using BanishedLevelEditor.Tiles;
using Xunit;

namespace LevelEditor.Tests
{
	public class LevelIOTests
	{
		[Fact]
		public void SavedLevelLoadsBackWithItsSizeAndTiles()
		{
			var grid = new TileGrid(4, 3);
			grid[1, 0] = Tile.Floor;
			grid[1, 1] = Tile.Floor;
			grid[0, 1] = Tile.Wall_Left;
			grid[2, 1] = Tile.Pillar;
			grid[3, 2] = Tile.ConcaveCorner_DownRight;
			string path = Path.GetTempFileName();
			try
			{
				LevelIO.SaveLevel(path, grid);
				TileGrid loaded = LevelIO.LoadLevel(path);
				Assert.Equal(4, loaded.Width);
				Assert.Equal(3, loaded.Height);
				for(int x = 0; x < 4; x++)
					for(int y = 0; y < 3; y++)
						Assert.Equal(grid[x, y].Type, loaded[x, y].Type);
			}
			finally { File.Delete(path); }
		}
	}
}
