/*
 * Holds the board that tools read and change through their LevelEditor argument.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter.LevelEditor
{
    public class LevelEditor : MonoBehaviour
    {
        public Board board;
    }
}
