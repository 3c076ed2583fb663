/*
 * Saves and loads a TileGrid as plain text: a header line holding width and height separated by a
 * space, then one line per row with each tile written as a token. Empty and floor tiles are the
 * single characters '.' and '#', and each other listed tile is '|' followed by a short code.
 * Saving walks the grid row by row through TileToString. Loading reads the header, then for each
 * cell cuts the next token off the front of its row with FindNextTile and turns it into a tile
 * with StringToTile. TileToString and StringToTile must use the same code for each tile, or a
 * saved level will not load back.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;

using BanishedLevelEditor.Tiles;

namespace BanishedLevelEditor
{
    public static class LevelIO
    {
        /// <summary>
        /// These three characters start every token, and FindNextTile treats all three as token
        /// separators, so no wall code may contain any of them.
        /// </summary>
        const char EMPTY = '.';
        const char FLOOR = '#';
        const char WALL = '|';

        /// <summary>
        /// Overwrites any existing file at filePath; each element of the returned array becomes one
        /// line.
        /// </summary>
        public static void SaveLevel(string filePath, TileGrid tiles)
        {
            File.WriteAllLines(filePath, TileGridToString(tiles));
        }

        /// <summary>
        /// The outer loop is y, so each text line is one row read left to right. For a 3 by 2 grid
        /// the result is "3 2" followed by two strings such as "#|W_L." and "..#", each holding
        /// three tokens.
        /// </summary>
        public static string[] TileGridToString(TileGrid tiles)
        {
            List<string> lines = new List<string>();
            // LoadLevel expects this header: width first, then height, separated by a single
            // space.
            lines.Add(tiles.Width + " " + tiles.Height);

            for (int y = 0; y < tiles.Height; y++)
            {
                string line = "";
                for (int x = 0; x < tiles.Width; x++)
                {
                    line += TileToString(tiles[x, y]);
                }
                lines.Add(line);
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Reads exactly height rows after the header, so extra lines are ignored. Each row must
        /// hold at least width tokens, because an emptied row makes FindNextTile index past its end
        /// and throw. Tokens beyond width are ignored.
        /// </summary>
        public static TileGrid LoadLevel(string filePath)
        {
            var lines = File.ReadAllLines(filePath);

            // int.Parse throws if the header lacks either number or holds non-digits; anything
            // after the second space-separated field is ignored.
            int width = int.Parse(lines[0].Split(' ')[0]),
                height = int.Parse(lines[0].Split(' ')[1]);

            TileGrid grid = new TileGrid(width, height);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    var str = FindNextTile(lines[y + 1]);
                    lines[y + 1] = lines[y + 1].Substring(str.Length);

                    grid[x, y] = StringToTile(str);
                }
            }
            return grid;
        }

        /// <summary>
        /// Returns one token per tile; tiles other than empty and floor get the '|' prefix plus a
        /// code from the chain below.
        /// </summary>
        static string TileToString(Tile tile)
        {
            if (tile == Tile.Empty)
            {
                return EMPTY.ToString();
            }
            else if (tile == Tile.Floor)
            {
                return FLOOR.ToString();
            }
            else
            {
                string code = "";
                if (tile == Tile.DoubleCorner_DownLeft) code = "DC_DL";
                else if (tile == Tile.DoubleCorner_DownRight) code = "DC_DR";
                else if (tile == Tile.DoubleCorner_UpLeft) code = "DC_UL";
                else if (tile == Tile.DoubleCorner_UpRight) code = "DC_UR";

                else if (tile == Tile.ConvexCorner_DownLeft) code = "XC_DL";
                else if (tile == Tile.ConvexCorner_DownRight) code = "XC_DR";
                else if (tile == Tile.ConvexCorner_UpLeft) code = "XC_UL";
                else if (tile == Tile.ConvexCorner_UpRight) code = "XC_UR";

                else if (tile == Tile.ConcaveCorner_DownLeft) code = "CC_DL";
                else if (tile == Tile.ConcaveCorner_DownRight) code = "CC_DR";
                else if (tile == Tile.ConcaveCorner_UpLeft) code = "CC_UL";
                else if (tile == Tile.ConcaveCorner_UpRight) code = "CC_UR";

                else if (tile == Tile.Wall_Left) code = "W_L";
                else if (tile == Tile.Wall_Right) code = "W_R";
                else if (tile == Tile.Wall_Up) code = "W_U";
                else if (tile == Tile.Wall_Down) code = "W_D";

                else if (tile == Tile.DoubleWall_Horizontal) code = "DW_H";
                else if (tile == Tile.DoubleWall_Vertical) code = "DW_V";

                else if (tile == Tile.WeirdWall_UpRight) code = "WW_UR";
                else if (tile == Tile.WeirdWall_UpLeft) code = "WW_UL";
                else if (tile == Tile.WeirdWall_RightUp) code = "WW_RU";
                else if (tile == Tile.WeirdWall_RightDown) code = "WW_RD";
                else if (tile == Tile.WeirdWall_DownRight) code = "WW_DR";
                else if (tile == Tile.WeirdWall_DownLeft) code = "WW_DL";
                else if (tile == Tile.WeirdWall_LeftUp) code = "WW_LU";
                else if (tile == Tile.WeirdWall_LeftDown) code = "WW_LD";

                else if (tile == Tile.HalfWallHalfCorners_Up) code = "HH_U";
                else if (tile == Tile.HalfWallHalfCorners_Down) code = "HH_D";
                else if (tile == Tile.HalfWallHalfCorners_Left) code = "HH_L";
                else if (tile == Tile.HalfWallHalfCorners_Right) code = "HH_R";

                else if (tile == Tile.OppositeCorners_Negative) code = "OC_N";
                else if (tile == Tile.OppositeCorners_Positive) code = "OC_P";

                else if (tile == Tile.Pillar) code = "P";

                else if (tile == Tile.UTurn_Up) code = "U_U";
                else if (tile == Tile.UTurn_Down) code = "U_D";
                else if (tile == Tile.UTurn_Left) code = "U_L";
                else if (tile == Tile.UTurn_Right) code = "U_R";

                else if (tile == Tile.AdjacentCorners_Up) code = "AC_U";
                else if (tile == Tile.AdjacentCorners_Down) code = "AC_D";
                else if (tile == Tile.AdjacentCorners_Left) code = "AC_L";
                else if (tile == Tile.AdjacentCorners_Right) code = "AC_R";

                else if (tile == Tile.ThreeCorners_UpLeft) code = "TC_UL";
                else if (tile == Tile.ThreeCorners_UpRight) code = "TC_UR";
                else if (tile == Tile.ThreeCorners_DownLeft) code = "TC_DL";
                else if (tile == Tile.ThreeCorners_DownRight) code = "TC_DR";

                else if (tile == Tile.FourCorners) code = "FC";

                // The '|' prefix is what tells FindNextTile the token runs past one character.
                return WALL + code;
            }
        }

        /// <summary>
        /// Returns the whole token at the start of line without removing it; LoadLevel strips it by
        /// its length. Empty and floor tokens are one character long, and any other first character
        /// throws.
        /// </summary>
        static string FindNextTile(string line)
        {
            if (line[0] == EMPTY)
            {
                return EMPTY.ToString();
            }
            else if (line[0] == FLOOR)
            {
                return FLOOR.ToString();
            }
            else if (line[0] == WALL)
            {
                // A wall token runs from the '|' up to, but not including, the next '.', '#' or
                // '|', or to the end of the line. For "|W_L#." NextIndexOf gives 4, so
                // Substring(1, 3) is "W_L" and the token is "|W_L".
                return WALL + line.Substring(1, line.NextIndexOf(EMPTY, FLOOR, WALL) - 1);
            }
            else
            {
                throw new Exception("Invalid tile type '" + line[0] + "'.");
            }
        }

        /// <summary>
        /// Empty and floor are recognised by their first character alone. Any other token has its
        /// first character dropped and the rest matched exactly, so an unknown or empty code throws
        /// with that code in the message.
        /// </summary>
        static Tile StringToTile(string str)
        {
            if (str.StartsWith(EMPTY.ToString()))
            {
                return Tile.Empty;
            }
            else if (str.StartsWith(FLOOR.ToString()))
            {
                return Tile.Floor;
            }
            else
            {
                str = str.Substring(1);

                // Must hold a case for each code TileToString writes; the match is case-sensitive.
                switch (str)
                {
                    case "DC_DL":
                        return Tile.DoubleCorner_DownLeft;
                    case "DC_UL":
                        return Tile.DoubleCorner_UpLeft;
                    case "DC_DR":
                        return Tile.DoubleCorner_DownRight;
                    case "DC_UR":
                        return Tile.DoubleCorner_UpRight;

                    case "XC_DL":
                        return Tile.ConvexCorner_DownLeft;
                    case "XC_UL":
                        return Tile.ConvexCorner_UpLeft;
                    case "XC_DR":
                        return Tile.ConvexCorner_DownRight;
                    case "XC_UR":
                        return Tile.ConvexCorner_UpRight;

                    case "CC_DL":
                        return Tile.ConcaveCorner_DownLeft;
                    case "CC_UL":
                        return Tile.ConcaveCorner_UpLeft;
                    case "CC_DR":
                        return Tile.ConcaveCorner_DownRight;
                    case "CC_UR":
                        return Tile.ConcaveCorner_UpRight;

                    case "W_L":
                        return Tile.Wall_Left;
                    case "W_R":
                        return Tile.Wall_Right;
                    case "W_U":
                        return Tile.Wall_Up;
                    case "W_D":
                        return Tile.Wall_Down;

                    case "DW_H":
                        return Tile.DoubleWall_Horizontal;
                    case "DW_V":
                        return Tile.DoubleWall_Vertical;

                    case "WW_UR":
                        return Tile.WeirdWall_UpRight;
                    case "WW_UL":
                        return Tile.WeirdWall_UpLeft;
                    case "WW_RU":
                        return Tile.WeirdWall_RightUp;
                    case "WW_RD":
                        return Tile.WeirdWall_RightDown;
                    case "WW_DR":
                        return Tile.WeirdWall_DownRight;
                    case "WW_DL":
                        return Tile.WeirdWall_DownLeft;
                    case "WW_LU":
                        return Tile.WeirdWall_LeftUp;
                    case "WW_LD":
                        return Tile.WeirdWall_LeftDown;

                    case "HH_U":
                        return Tile.HalfWallHalfCorners_Up;
                    case "HH_D":
                        return Tile.HalfWallHalfCorners_Down;
                    case "HH_L":
                        return Tile.HalfWallHalfCorners_Left;
                    case "HH_R":
                        return Tile.HalfWallHalfCorners_Right;

                    case "OC_N":
                        return Tile.OppositeCorners_Negative;
                    case "OC_P":
                        return Tile.OppositeCorners_Positive;

                    case "P":
                        return Tile.Pillar;

                    case "U_U":
                        return Tile.UTurn_Up;
                    case "U_D":
                        return Tile.UTurn_Down;
                    case "U_L":
                        return Tile.UTurn_Left;
                    case "U_R":
                        return Tile.UTurn_Right;

                    case "AC_U":
                        return Tile.AdjacentCorners_Up;
                    case "AC_D":
                        return Tile.AdjacentCorners_Down;
                    case "AC_L":
                        return Tile.AdjacentCorners_Left;
                    case "AC_R":
                        return Tile.AdjacentCorners_Right;

                    case "TC_UL":
                        return Tile.ThreeCorners_UpLeft;
                    case "TC_UR":
                        return Tile.ThreeCorners_UpRight;
                    case "TC_DL":
                        return Tile.ThreeCorners_DownLeft;
                    case "TC_DR":
                        return Tile.ThreeCorners_DownRight;

                    case "FC":
                        return Tile.FourCorners;
                    default:
                        throw new Exception("No tile type found for '" + str + "'.");
                }
            }
        }
    }

    /// <summary>
    /// Holds the string extension LevelIO uses to find where a wall token ends.
    /// </summary>
    static class StringMixins
    {
        /// <summary>
        /// Returns the index of the first character from index 1 onward that is in search, or the
        /// string length when there is none. Index 0 is skipped because the caller's token already
        /// begins with one of the search characters. For "|FC" with no later separator it returns
        /// 3, so the whole rest of the line becomes the code.
        /// </summary>
        public static int NextIndexOf(this string str, params char[] search)
        {
            int i = 1;
            while (i < str.Length && !search.Contains(str[i]))
                i++;
            return i;
        }
    }
}
