/*
 * Checks the rules behind the editor: which wall shape a tile takes from nearby floor, what reads
 * outside the grid return, and how History drops redo states.
 */
using BanishedLevelEditor.Operations;
using BanishedLevelEditor.Tiles;
using Xunit;

namespace LevelEditor.Tests
{
	public class RuleTests
	{
		/// <summary>
		/// Takes flat x, y pairs of floor tiles on a blank 3 by 3 grid and returns the wall type
		/// chosen for its centre.
		/// </summary>
		private static int WallAtCentre(params int[] floor)
		{
			var grid = new TileGrid(3, 3);
			for(int i = 0; i < floor.Length; i += 2)
				grid[floor[i], floor[i + 1]] = Tile.Floor;
			return grid.GetWallType(1, 1).Type;
		}

		[Fact]
		public void WallTypeFollowsTheSurroundingFloor()
		{
			// Floor only above gives Wall_Up, floor right and below gives a convex corner, and
			// floor only diagonally up-left gives a concave one. Floor on all four sides gives
			// Pillar, and no floor gives Empty.
			Assert.Equal(Tile.Wall_Up.Type, WallAtCentre(1, 0));
			Assert.Equal(Tile.ConvexCorner_DownRight.Type, WallAtCentre(2, 1, 1, 2));
			Assert.Equal(Tile.ConcaveCorner_UpLeft.Type, WallAtCentre(0, 0));
			Assert.Equal(Tile.Pillar.Type, WallAtCentre(1, 0, 0, 1, 2, 1, 1, 2));
			Assert.Equal(Tile.Empty.Type, WallAtCentre());
		}

		[Fact]
		public void OutOfRangeReadsGiveTheDefaultTile()
		{
			var grid = new TileGrid(2, 2);
			grid[0, 0] = grid[1, 1] = Tile.Floor;
			Assert.Equal(TileGrid.DefaultTile.Type, grid[-1, 0].Type);
			Assert.Equal(TileGrid.DefaultTile.Type, grid[2, 2].Type);
		}

		[Fact]
		public void ANewActionAfterAnUndoDropsTheRedoStates()
		{
			// History is static, so Reset starts it clean. The states are 1, 2 and 3 wide; two
			// undos return to 1, and Do(4) drops 2 and 3.
			History.Reset(new HistoryState(new TileGrid(1, 1)));
			History.Do(new HistoryState(new TileGrid(2, 1)));
			History.Do(new HistoryState(new TileGrid(3, 1)));
			History.Undo();
			History.Undo();
			History.Do(new HistoryState(new TileGrid(4, 1)));
			Assert.False(History.IsRedoAvailable);
			Assert.Throws<NoRedoAvailableException>(() => History.Redo());
			// Undo from 4 returns the 1-wide grid, and nothing lies before it.
			Assert.Equal(1, History.Undo().Width);
			Assert.Throws<NoUndoAvailableException>(() => History.Undo());
		}
	}
}
