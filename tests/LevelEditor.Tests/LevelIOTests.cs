/*
 * Round-trips every tile type through a temporary file and checks the messages LoadLevel raises
 * for codes it cannot read. Path.GetTempFileName creates the file, and Dispose deletes it.
 */
using System;
using System.IO;
using BanishedLevelEditor;
using BanishedLevelEditor.Tiles;
using Xunit;

namespace LevelEditor.Tests
{
	public class LevelIOTests : IDisposable
	{
		private readonly string path = Path.GetTempFileName();

		public void Dispose() { File.Delete(path); }

		[Fact]
		public void EveryTileKindSurvivesASaveAndALoad()
		{
			// Row 1 holds each type in reverse order, and row 0 keeps what a new grid holds, so
			// both are compared.
			var grid = new TileGrid(Tile.NumTypes, 2);
			for(int i = 0; i < Tile.NumTypes; i++)
				grid[i, 1] = Tile.Tiles[Tile.NumTypes - 1 - i];
			LevelIO.SaveLevel(path, grid);
			TileGrid loaded = LevelIO.LoadLevel(path);
			Assert.Equal(Tile.NumTypes, loaded.Width);
			Assert.Equal(2, loaded.Height);
			for(int x = 0; x < Tile.NumTypes; x++)
				for(int y = 0; y < 2; y++)
					Assert.Equal(grid[x, y].Type, loaded[x, y].Type);
		}

		[Fact]
		public void AnUnknownCodeOrCharacterStopsTheLoad()
		{
			// A code after '|' that matches no type fails, and so does an unknown single
			// character.
			File.WriteAllLines(path, new[] { "2 1", ".|ZZ" });
			Assert.Equal("No tile type found for 'ZZ'.", Assert.ThrowsAny<Exception>(() => LevelIO.LoadLevel(path)).Message);
			File.WriteAllLines(path, new[] { "2 1", ".x" });
			Assert.Equal("Invalid tile type 'x'.", Assert.ThrowsAny<Exception>(() => LevelIO.LoadLevel(path)).Message);
		}
	}
}
