/*
 * Pairs a bubble with an integer distance as one value, set by its constructor.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter
{
	public struct BubbleDistance
	{
		public IBubble bubble;
		public int distance;

		public BubbleDistance (IBubble bubble, int distance)
		{
			this.bubble = bubble;
			this.distance = distance;
		}
	}
}
