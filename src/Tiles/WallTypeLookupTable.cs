/*
 * Turns the floor pattern around a tile into a wall type number by indexing a fixed table with the
 * byte that FloorMatrix.toByte returns.
 */
using System.Linq;

namespace BanishedLevelEditor.Tiles {
    public static class WallTypeLookupTable {
        /// <summary>
        /// Many indices share a value, so different floor patterns can map to the same wall type;
        /// index 0, the pattern whose byte is zero, gives -1 rather than a wall type from the rest
        /// of the table.
        /// </summary>
        private static int[] Lookup = {-1, 15, 12, 15, 17, 7, 17, 7, 13, 21, 41, 21, 17, 7, 17, 7, 14, 
      18, 20, 18, 6, 37, 6, 37, 14, 18, 20, 18, 6, 37, 6, 37, 11, 25, 33, 25, 26, 
      3, 26, 3, 40, 29, 44, 29, 26, 3, 26, 3, 14, 18, 20, 18, 6, 37, 6, 37, 14, 
      18, 20, 18, 6, 37, 6, 37, 16, 9, 23, 9, 19, 35, 19, 35, 22, 5, 30, 5, 19, 
      35, 19, 35, 8, 38, 4, 38, 36, 34, 36, 34, 8, 38, 4, 38, 36, 34, 36, 34, 
      16, 9, 23, 9, 19, 35, 19, 35, 22, 5, 30, 5, 19, 35, 19, 35, 8, 38, 4, 38, 
      36, 34, 36, 34, 8, 38, 4, 38, 36, 34, 36, 34, 10, 15, 39, 15, 27, 7, 27, 
      7, 32, 21, 43, 21, 27, 7, 27, 7, 24, 18, 28, 18, 2, 37, 2, 37, 24, 18, 28, 
      18, 2, 37, 2, 37, 42, 25, 45, 25, 31, 3, 31, 3, 46, 29, 47, 29, 31, 3, 31, 
      3, 24, 18, 28, 18, 2, 37, 2, 37, 24, 18, 28, 18, 2, 37, 2, 37, 16, 9, 23, 
      9, 19, 35, 19, 35, 22, 5, 30, 5, 19, 35, 19, 35, 8, 38, 4, 38, 36, 34, 36, 
      34, 8, 38, 4, 38, 36, 34, 36, 34, 16, 9, 23, 9, 19, 35, 19, 35, 22, 5, 30, 
      5, 19, 35, 19, 35, 8, 38, 4, 38, 36, 34, 36, 34, 8, 38, 4, 38, 36, 34, 36, 
      34};

        /// <summary>
        /// Maps the floor pattern around a tile to a wall type. The byte keeps the index in 0 to
        /// 255.
        /// </summary>
        public static int Get(FloorMatrix floor) {
            return Lookup[floor.toByte()];
        }
    }
}
