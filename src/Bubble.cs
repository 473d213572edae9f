/*
 * Bubble component with no members; its inherited gameObject fulfils IBubble.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter
{
	public class Bubble : MonoBehaviour, IBubble
	{
	}
}
