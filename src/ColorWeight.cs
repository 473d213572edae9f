/*
 * Pairs a bubble color mask with a float weight as one value, set by its constructor.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter
{
	public struct ColorWeight
	{
		public BubbleColorMask color;
		public float weight;

		public ColorWeight (BubbleColorMask color, float weight)
		{
			this.color = color;
			this.weight = weight;
		}
	}
}
