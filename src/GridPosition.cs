/*
 * Row and column of a board cell; the constructor does not check ranges.
 */
namespace QuameVio.BubbleShooter
{
	public struct GridPosition
	{
		public int row;
		public int col;

		public GridPosition (int row, int col)
		{
			this.row = row;
			this.col = col;
		}
	}
}
