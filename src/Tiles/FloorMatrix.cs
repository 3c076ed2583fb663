/*
 * Holds the eight neighbours of a cell in a 3×3 array indexed [x, y], with the centre [1, 1]
 * unused. It packs them into one byte, one bit each, going clockwise from Up at bit 0 to UpLeft at
 * bit 7.
 */
namespace BanishedLevelEditor.Tiles
{
	public struct FloorMatrix
	{
		/// <summary>
		/// Only fromByte and the eight-argument constructor create this array. A default
		/// FloorMatrix has none, and reading any direction then throws. Copies of the struct share
		/// one array, so setting a direction on a copy also changes the original.
		/// </summary>
		private bool[,] Floor;
		public bool Up { get { return Floor[1, 0]; } set { Floor[1, 0] = value; } }
		public bool Down { get { return Floor[1, 2]; } set { Floor[1, 2] = value; } }
		public bool Left { get { return Floor[0, 1]; } set { Floor[0, 1] = value; } }
		public bool Right { get { return Floor[2, 1]; } set { Floor[2, 1] = value; } }
		public bool UpLeft { get { return Floor[0, 0]; } set { Floor[0, 0] = value; } }
		public bool UpRight { get { return Floor[2, 0]; } set { Floor[2, 0] = value; } }
		public bool DownRight { get { return Floor[2, 2]; } set { Floor[2, 2] = value; } }
		public bool DownLeft { get { return Floor[0, 2]; } set { Floor[0, 2] = value; } }
		/// <summary>
		/// For example, Up and Right give 0x01 | 0x04 = 0x05, and all eight give 0xFF.
		/// </summary>
		public byte toByte()
		{
			byte value = 0;
			if(Up)
				value |= 0x01;
			if(UpRight)
				value |= 0x02;
			if(Right)
				value |= 0x04;
			if(DownRight)
				value |= 0x08;
			if(Down)
				value |= 0x10;
			if(DownLeft)
				value |= 0x20;
			if(Left)
				value |= 0x40;
			if(UpLeft)
				value |= 0x80;
			return value;
		}
		/// <summary>
		/// Reverses toByte bit for bit, so fromByte(0x05) sets only Up and Right, and the round
		/// trip gives back the same byte.
		/// </summary>
		public static FloorMatrix fromByte(byte value)
		{
			FloorMatrix result = new FloorMatrix();
			result.Floor = new bool[3, 3];
			result.Up = ((value & 0x01) == 0) ? false : true;
			result.UpRight = ((value & 0x02) == 0) ? false : true;
			result.Right = ((value & 0x04) == 0) ? false : true;
			result.DownRight = ((value & 0x08) == 0) ? false : true;
			result.Down = ((value & 0x10) == 0) ? false : true;
			result.DownLeft = ((value & 0x20) == 0) ? false : true;
			result.Left = ((value & 0x40) == 0) ? false : true;
			result.UpLeft = ((value & 0x80) == 0) ? false : true;
			return result;
		}

		public override string ToString()
		{
			return "U:" + Up + ", UR:" + UpRight + ", R:" + Right + ", DR:" + DownRight +
					", D:" + Down + ", DL: " + DownLeft + ", L:" + Left + ", UL:" + UpLeft;
		}
		
		/// <summary>
		/// The parameters run row by row from the top left, which is not the clockwise bit order
		/// toByte uses.
		/// </summary>
		public FloorMatrix(bool upLeft, bool up, bool upRight, bool left, bool right, bool downLeft, bool down, bool downRight)
		{
			Floor = new bool[3, 3];
			Up = up;
			UpRight = upRight;
			Right = right;
			DownRight = downRight;
			Down = down;
			DownLeft = downLeft;
			Left = left;
			UpLeft = upLeft;
		}
	}
}
