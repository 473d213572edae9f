/*
 * What Board needs from a bubble: a GameObject whose transform it moves.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter
{
	public interface IBubble
	{
		GameObject gameObject { get; }
	}
}
