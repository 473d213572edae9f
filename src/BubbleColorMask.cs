/*
 * Bit flags, so colours combine with bitwise OR; None is zero.
 */
namespace QuameVio.BubbleShooter
{
	[System.Flags]
	public enum BubbleColorMask
	{
		None = 0,
		Red = 1,
		Green = 2,
		Blue = 4,
		Yellow = 8,
		Purple = 16
	}
}
