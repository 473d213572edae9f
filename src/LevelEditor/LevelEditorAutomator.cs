/*
 * Finds the scene's LevelEditor lazily on first access and caches it, searching again only when
 * the cached reference reads as null.
 */
using UnityEngine;
using FullInspector;

namespace QuameVio.BubbleShooter.LevelEditor
{
    public class LevelEditorAutomator : BaseBehavior
    {
        private LevelEditor m_levelEditor;

        private LevelEditor levelEditor
        {
            get
            {
                // Unity's overloaded null check also treats a destroyed editor as null, so a new
                // search then replaces the stale reference.
                if (m_levelEditor == null)
                {
                    m_levelEditor = FindObjectOfType<LevelEditor>();
                }

                return m_levelEditor;
            }
        }
    }
}
