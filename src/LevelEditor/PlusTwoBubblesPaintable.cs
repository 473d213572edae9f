/*
 * A level-editor brush that inserts two empty board rows at the clicked row. While hovering, it
 * centres a preview across the board at that row, or hides the preview past the last row.
 */
using UnityEngine;

namespace QuameVio.BubbleShooter.LevelEditor
{
    public class PlusTwoBubblesPaintable : BasePaintable
    {
        public override void OnClick(LevelEditor levelEditor, GridPosition gridPosition)
        {
            // A row equal to or beyond rowCount is rejected, so insertion only happens at an
            // existing row index.
            if (gridPosition.row >= levelEditor.board.rowCount)
            {
                return;
            }

            int numberRows = 2;
            levelEditor.board.InsertRows(gridPosition.row, numberRows);
        }

        public override void OnHoverStay(LevelEditor levelEditor, GridPosition gridPosition)
        {
            if (gridPosition.row >= levelEditor.board.rowCount)
            {
                this.preview.SetActive(false);
                return;
            }

            this.preview.SetActive(true);

			Board board = levelEditor.board;
            float x = board.bubbleContainer.position.x + board.cellRadius * 2 * board.colCount / 2f;
            // Unlike the removal brush, this adds half the vertical spacing, putting the preview
            // half a row higher than the row's board y.
            float y = board.bubbleContainer.position.y + board.GetPositionOnBoard(gridPosition).y + board.verticalDistanceBetweenBubbles / 2;
            this.preview.transform.position = new Vector3(x, y, 0);
        }

        public override void OnHoverExit(LevelEditor levelEditor)
        {
            base.OnHoverExit(levelEditor);
            // Hidden after the base handling so no preview stays visible once the pointer leaves.
            this.preview.SetActive(false);
        }
    }
}
