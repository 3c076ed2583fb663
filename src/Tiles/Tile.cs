/*
 * A value type holding a tile type number from 0 to 47. The static constructor builds one Tile per
 * number and fills an image map keyed by type. Several images are horizontal mirrors of another
 * resource, so that a left and right pair can share one picture. Each named property such as Floor
 * or Pillar returns the Tile at a fixed index. Two tiles are equal when their Type is equal.
 */
using System;
using System.Drawing;

namespace BanishedLevelEditor.Tiles
{
	public struct Tile
	{
		/// <summary>
		/// Side length in pixels. Editor uses it for painting, culling and hit testing, and
		/// EditorControl uses it to size the scroll ranges.
		/// </summary>
		public const int Size = 60;
		/// <summary>
		/// Valid types are 0 to NumTypes - 1. This value also sizes the Tiles array, which has one
		/// named property per index.
		/// </summary>
		public const int NumTypes = 48;
		
		public static ImageMap<int> TileImages { get; private set; }
		/// <summary>
		/// TileImages must exist before InitializeTiles runs, because that method writes into it.
		/// The static constructor runs before any static member of Tile is first used.
		/// </summary>
		static Tile()
		{
			TileImages = new ImageMap<int>();
			InitializeTiles();
		}
		
		/// <summary>
		/// A default Tile has Type 0, which is Empty. The range check is made only in the
		/// constructor.
		/// </summary>
		public int Type { get { return _type; } set { _type = value; } }
		private int _type;
		/// <summary>
		/// The type is stored first and then checked, so new Tile(48) or new Tile(-1) throws before
		/// a Tile is returned.
		/// </summary>
		public Tile(int type)
		{
			_type = type;
			if(type < 0 || type >= Tile.NumTypes)
				throw new Exception("Invalid tile type '" + type + "'.");
		}
		
		/// <summary>
		/// Looks up the image by Type each time it is read, so it returns null for Empty.
		/// </summary>
		public Image Image
		{
			get
			{
				return TileImages[Type];
			}
		}
		
		/// <summary>
		/// Compares only Type, so any two Tiles built with the same number are equal.
		/// </summary>
		public static bool operator==(Tile tile1, Tile tile2)
		{
			return tile1.Type == tile2.Type;
		}
		public static bool operator!=(Tile tile1, Tile tile2)
		{
			return !(tile1 == tile2);
		}
		public override bool Equals(Object obj)
		{
			return obj is Tile && this == (Tile)obj;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		/// <summary>
		/// Indexed by type, so Tiles[i].Type is i for every i built in InitializeTiles.
		/// </summary>
		public static Tile[] Tiles { get; private set; }

		/// <summary>
		/// These fixed indices are the numbers stored in HistoryState and used as image keys, so
		/// reordering them changes what those stored numbers mean.
		/// </summary>
		public static Tile Empty			{	get { return Tiles[0]; } }
		public static Tile Floor            {   get { return Tiles[1]; } }
		public static Tile DoubleCorner_UpLeft		{	get { return Tiles[2]; } }
		public static Tile DoubleCorner_DownLeft		{	get { return Tiles[3]; } }
		public static Tile DoubleCorner_UpRight		{	get { return Tiles[4]; } }
		public static Tile DoubleCorner_DownRight	{	get { return Tiles[5]; } }
		public static Tile ConvexCorner_DownRight	{   get { return Tiles[6]; } }
		public static Tile ConvexCorner_UpRight		{   get { return Tiles[7]; } }
		public static Tile ConvexCorner_DownLeft		{   get { return Tiles[8]; } }
		public static Tile ConvexCorner_UpLeft		{   get { return Tiles[9]; } }
		public static Tile ConcaveCorner_UpLeft		{	get { return Tiles[10]; } }
		public static Tile ConcaveCorner_DownLeft	{	get { return Tiles[11]; } }
		public static Tile ConcaveCorner_UpRight		{	get { return Tiles[12]; } }
		public static Tile ConcaveCorner_DownRight	{	get { return Tiles[13]; } }
		public static Tile Wall_Down		{	get { return Tiles[14]; } }
		public static Tile Wall_Up			{	get { return Tiles[15]; } }
		public static Tile Wall_Left		{	get { return Tiles[16]; } }
		public static Tile Wall_Right		{   get { return Tiles[17]; } }
		public static Tile DoubleWall_Horizontal { get { return Tiles[18]; } }
		public static Tile DoubleWall_Vertical   { get { return Tiles[19]; } }
		public static Tile WeirdWall_DownRight	{ get { return Tiles[20]; } }
		public static Tile WeirdWall_UpRight		{ get { return Tiles[21]; } }
		public static Tile WeirdWall_LeftDown	{ get { return Tiles[22]; } }
		public static Tile WeirdWall_LeftUp		{ get { return Tiles[23]; } }
		public static Tile WeirdWall_DownLeft	{ get { return Tiles[24]; } }
		public static Tile WeirdWall_UpLeft		{ get { return Tiles[25]; } }
		public static Tile WeirdWall_RightDown	{ get { return Tiles[26]; } }
		public static Tile WeirdWall_RightUp		{ get { return Tiles[27]; } }
		public static Tile HalfWallHalfCorners_Down { get { return Tiles[28]; } }
		public static Tile HalfWallHalfCorners_Up   { get { return Tiles[29]; } }
		public static Tile HalfWallHalfCorners_Left { get { return Tiles[30]; } }
		public static Tile HalfWallHalfCorners_Right{ get { return Tiles[31]; } }
		public static Tile OppositeCorners_Negative { get { return Tiles[32]; } }
		public static Tile OppositeCorners_Positive { get { return Tiles[33]; } }
		public static Tile Pillar			{get { return Tiles[34]; } }
		public static Tile UTurn_Down		{get { return Tiles[35]; } }
		public static Tile UTurn_Up			{get { return Tiles[36]; } }
		public static Tile UTurn_Left		{get { return Tiles[37]; } }
		public static Tile UTurn_Right		{get { return Tiles[38]; } }
		public static Tile AdjacentCorners_Up { get { return Tiles[39]; } }
		public static Tile AdjacentCorners_Down   { get { return Tiles[40]; } }
		public static Tile AdjacentCorners_Right { get { return Tiles[41]; } }
		public static Tile AdjacentCorners_Left   { get { return Tiles[42]; } }
		public static Tile ThreeCorners_DownLeft	{get { return Tiles[43]; } }
		public static Tile ThreeCorners_UpLeft	{get { return Tiles[44]; } }
		public static Tile ThreeCorners_DownRight	{get { return Tiles[45]; } }
		public static Tile ThreeCorners_UpRight	{get { return Tiles[46]; } }
		public static Tile FourCorners		{get { return Tiles[47]; } }

		
		
		/// <summary>
		/// Tiles must be filled before the image assignments below, because each named getter reads
		/// from it.
		/// </summary>
		private static void InitializeTiles()
		{
			Tiles = new Tile[NumTypes];
			for(int i = 0; i < NumTypes; i++)
				Tiles[i] = new Tile(i);
			
			TileImages[Empty.Type]			= null;
			TileImages[Floor.Type]          = Properties.Resources.Tile_Floor;
			TileImages[DoubleCorner_UpLeft.Type]		= Properties.Resources.DoubleCorner_UpLeft;
			TileImages[DoubleCorner_DownLeft.Type]		= Properties.Resources.DoubleCorner_DownLeft;
			// A horizontal mirror swaps only left and right. So each Right variant is built from
			// its Left image, while Up and Down variants each need their own resource.
			TileImages[DoubleCorner_UpRight.Type]		= Flip(Properties.Resources.DoubleCorner_UpLeft);
			TileImages[DoubleCorner_DownRight.Type]		= Flip(Properties.Resources.DoubleCorner_DownLeft);
			TileImages[ConvexCorner_DownRight.Type]		= Properties.Resources.ConvexCorner_DownRight;
			TileImages[ConvexCorner_UpRight.Type]		= Properties.Resources.ConvexCorner_UpRight;
			TileImages[ConvexCorner_DownLeft.Type]		= Flip(Properties.Resources.ConvexCorner_DownRight);
			TileImages[ConvexCorner_UpLeft.Type]		= Flip(Properties.Resources.ConvexCorner_UpRight);
			TileImages[ConcaveCorner_UpLeft.Type]		= Properties.Resources.ConcaveCorner_UpLeft;
			TileImages[ConcaveCorner_DownLeft.Type]		= Properties.Resources.ConcaveCorner_DownLeft;
			TileImages[ConcaveCorner_UpRight.Type]		= Flip(Properties.Resources.ConcaveCorner_UpLeft);
			TileImages[ConcaveCorner_DownRight.Type]	= Flip(Properties.Resources.ConcaveCorner_DownLeft);
			TileImages[Wall_Down.Type]		= Properties.Resources.Wall_Down;
			TileImages[Wall_Up.Type]		= Properties.Resources.Wall_Up;
			TileImages[Wall_Left.Type]		= Properties.Resources.Wall_Left;
			// Wall_Up and Wall_Down keep separate resources, because mirroring in x would not turn
			// one into the other.
			TileImages[Wall_Right.Type]		= Flip(Properties.Resources.Wall_Left);
			TileImages[DoubleWall_Horizontal.Type] = Properties.Resources.DoubleWall_Horizontal;
			TileImages[DoubleWall_Vertical.Type]   = Properties.Resources.DoubleWall_Vertical;
			TileImages[WeirdWall_DownRight.Type]	= Properties.Resources.WeirdWall_DownRight;
			TileImages[WeirdWall_UpRight.Type]		= Properties.Resources.WeirdWall_UpRight;
			TileImages[WeirdWall_LeftDown.Type]		= Properties.Resources.WeirdWall_LeftDown;
			TileImages[WeirdWall_LeftUp.Type]		= Properties.Resources.WeirdWall_LeftUp;
			TileImages[WeirdWall_DownLeft.Type]		= Flip(Properties.Resources.WeirdWall_DownRight);
			TileImages[WeirdWall_UpLeft.Type]		= Flip(Properties.Resources.WeirdWall_UpRight);
			TileImages[WeirdWall_RightDown.Type]	= Flip(Properties.Resources.WeirdWall_LeftDown);
			TileImages[WeirdWall_RightUp.Type]		= Flip(Properties.Resources.WeirdWall_LeftUp);
			TileImages[HalfWallHalfCorners_Down.Type]	= Properties.Resources.HalfWallHalfCorners_Down;
			TileImages[HalfWallHalfCorners_Up.Type]		= Properties.Resources.HalfWallHalfCorners_Up;
			TileImages[HalfWallHalfCorners_Left.Type]	= Properties.Resources.HalfWallHalfCorners_Left;
			TileImages[HalfWallHalfCorners_Right.Type]	= Flip(Properties.Resources.HalfWallHalfCorners_Left);
			TileImages[OppositeCorners_Negative.Type]	= Properties.Resources.OppositeCorners_Negative;
			// Mirroring in x swaps which diagonal the two corners lie on, so one resource serves
			// both OppositeCorners tiles.
			TileImages[OppositeCorners_Positive.Type]	= Flip(Properties.Resources.OppositeCorners_Negative);
			TileImages[Pillar.Type]         = Properties.Resources.Pillar;
			TileImages[UTurn_Down.Type]		= Properties.Resources.UTurn_Down;
			TileImages[UTurn_Up.Type]		= Properties.Resources.UTurn_Up;
			TileImages[UTurn_Left.Type]		= Properties.Resources.UTurn_Left;
			TileImages[UTurn_Right.Type]	= Flip(Properties.Resources.UTurn_Left);
			TileImages[AdjacentCorners_Up.Type]		= Properties.Resources.AdjacentCorners_Up;
			TileImages[AdjacentCorners_Down.Type]	= Properties.Resources.AdjacentCorners_Down;
			TileImages[AdjacentCorners_Right.Type]	= Properties.Resources.AdjacentCorners_Right;
			TileImages[AdjacentCorners_Left.Type]	= Flip(Properties.Resources.AdjacentCorners_Right);
			TileImages[ThreeCorners_DownLeft.Type]	= Properties.Resources.ThreeCorners_DownLeft;
			TileImages[ThreeCorners_UpLeft.Type]	= Properties.Resources.ThreeCorners_UpLeft;
			TileImages[ThreeCorners_DownRight.Type]	= Flip(Properties.Resources.ThreeCorners_DownLeft);
			TileImages[ThreeCorners_UpRight.Type]	= Flip(Properties.Resources.ThreeCorners_UpLeft);
			TileImages[FourCorners.Type]		= Properties.Resources.FourCorners;
		}
		
		/// <summary>
		/// RotateFlip changes the given image in place, and Flip returns that same object, not a
		/// copy.
		/// </summary>
		private static Image Flip(Image image)
		{
			image.RotateFlip(RotateFlipType.RotateNoneFlipX);
			return image;
		}
	}
}
