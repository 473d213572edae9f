/*
 * Base for level-editor tools that act on a hovered grid cell through the LevelEditor's board and
 * may show a preview object. OnHoverExit does nothing unless a tool overrides it.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter.LevelEditor
{
    public abstract class BasePaintable : MonoBehaviour
    {
        public GameObject preview;

        public abstract void OnClick(LevelEditor levelEditor, GridPosition gridPosition);

        public abstract void OnHoverStay(LevelEditor levelEditor, GridPosition gridPosition);

        public virtual void OnHoverExit(LevelEditor levelEditor)
        {
        }
    }
}
