/*
 * A level-editor brush that deletes two board rows at the clicked row and destroys the removed
 * bubbles' objects. While hovering, it places a preview across the board at that row, or hides the
 * preview where a click would be rejected.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter.LevelEditor
{
    public class MinusTwoBubblesPaintable : BasePaintable
    {
        public override void OnClick(LevelEditor levelEditor, GridPosition gridPosition)
        {
            int numberRows = 2;

            // Valid start rows run from 0 to rowCount minus 2, so with 5 rows only rows 0 to 3
            // qualify. A board with two or fewer rows is never shrunk.
            if (gridPosition.row > (levelEditor.board.rowCount - numberRows) || 
				gridPosition.row < 0 || 
				levelEditor.board.rowCount <= numberRows)
            {
                return;
            }

            // The handler is attached only while RemoveRows runs, so only bubbles removed by this
            // click have their objects destroyed here.
            levelEditor.board.BubbleRemovedEvent += OnBubbleRemoved;
            levelEditor.board.RemoveRows(gridPosition.row, numberRows);
            levelEditor.board.BubbleRemovedEvent -= OnBubbleRemoved;
        }

        private void OnBubbleRemoved(IBubble bubble)
        {
            Destroy(bubble.gameObject);
        }

        public override void OnHoverStay(LevelEditor levelEditor, GridPosition gridPosition)
        {
            int numberRows = 2;

            // Uses the same bounds as OnClick, so the preview is shown exactly where a click would
            // remove rows.
            if (gridPosition.row > (levelEditor.board.rowCount - numberRows) || 
				gridPosition.row < 0 || 
				levelEditor.board.rowCount <= numberRows)
            {
                this.preview.SetActive(false);
                return;
            }

            this.preview.SetActive(true);

			Board board = levelEditor.board;
            // This is the horizontal middle of the board. With cellRadius 0.5 and colCount 10 the
            // width is 10, giving the container x plus 5.
            float x = board.bubbleContainer.position.x + board.cellRadius * 2 * board.colCount / 2f;
            // The y value is the row's board y lowered by half the vertical spacing between
            // bubbles.
            float y = board.bubbleContainer.position.y + board.GetPositionOnBoard(gridPosition).y - board.verticalDistanceBetweenBubbles / 2;
            this.preview.transform.position = new Vector3(x, y, 0);
        }

        public override void OnHoverExit(LevelEditor levelEditor)
        {
            base.OnHoverExit(levelEditor);
            this.preview.SetActive(false);
        }
    }
}
