/*
 * Empty component type with no members of its own.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter
{
	public class BubbleArtPoolable : MonoBehaviour
	{
	}
}
