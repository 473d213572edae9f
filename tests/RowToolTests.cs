/*
 * Checks the plus and minus row tools and the ingredient art against a board of five full rows of
 * eight bubbles, with its container at (1, 2). xUnit makes a fresh instance, and so a fresh board,
 * for each test. The theory that needs another row count builds a second instance through the
 * private constructor. Positions are compared with GetPositionOnBoard plus the container offset,
 * to four decimal places.
 */
using System.Collections.Generic;
using QuameVio.BubbleShooter;
using QuameVio.BubbleShooter.LevelEditor;
using UnityEngine;
using Xunit;

public class RowToolTests
{
	private readonly Bubble[,] m_bubbles;
	private readonly LevelEditor m_levelEditor = new LevelEditor ();
	/// <summary>
	/// The (1, 2) offset is why expected x values start at 1 and y values at 2.
	/// </summary>
	private readonly Board m_board = new Board { bubbleContainer = new Transform { position = new Vector3 (1, 2, 0) } };

	public RowToolTests ()
		: this (5)
	{
	}

	/// <summary>
	/// Rows are inserted before the SetBubble calls, which index existing rows.
	/// </summary>
	private RowToolTests (int rows)
	{
		m_levelEditor.board = m_board;
		m_board.InsertRows (0, rows);
		m_bubbles = new Bubble[rows, m_board.colCount];
		for (int row = 0; row < rows; row++)
		{
			for (int col = 0; col < m_board.colCount; col++)
			{
				m_bubbles [row, col] = new Bubble ();
				m_board.SetBubble (new GridPosition (row, col), m_bubbles [row, col]);
			}
		}
	}

	private void AssertAt (float x, float y, Vector3 actual)
	{
		Assert.Equal (x, actual.x, 4);
		Assert.Equal (y, actual.y, 4);
	}

	private void AssertInCell (Bubble bubble, int row, int col)
	{
		// The expected position is computed the same way SetBubble computes it.
		Vector3 cell = m_board.bubbleContainer.position + m_board.GetPositionOnBoard (new GridPosition (row, col));
		AssertAt (cell.x, cell.y, bubble.transform.position);
	}

	[Fact]
	public void PlusInsertsTwoEmptyRowsAtTheClickedRow ()
	{
		new PlusTwoBubblesPaintable ().OnClick (m_levelEditor, new GridPosition (1, 0));

		// Two rows are inserted at row 1, giving 5 + 2 = 7. Row 0 stays put. Old row 1 is now row
		// 3 at x = 1 + 3.5 + 0.5 = 5 and y = 2 - 0.5 - 3*0.866. Old row 4 is now row 6.
		Assert.Equal (7, m_board.rowCount);
		AssertInCell (m_bubbles [0, 3], 0, 3);
		AssertAt (1 + 4f, 2 - 0.5f - 3 * 0.8660254f, m_bubbles [1, 3].transform.position);
		AssertInCell (m_bubbles [4, 0], 6, 0);

		// A click at row 7, one past the last row, is expected to insert nothing.
		new PlusTwoBubblesPaintable ().OnClick (m_levelEditor, new GridPosition (7, 0));
		Assert.Equal (7, m_board.rowCount);
	}

	[Fact]
	public void MinusRemovesAndDestroysExactlyTheClickedRowAndTheNext ()
	{
		// Rows 1 and 2 are expected to go and their bubbles to be destroyed, leaving 3 rows with
		// old row 3 moved up to row 1.
		new MinusTwoBubblesPaintable ().OnClick (m_levelEditor, new GridPosition (1, 0));

		Assert.Equal (3, m_board.rowCount);
		for (int row = 0; row < 5; row++)
		{
			for (int col = 0; col < m_board.colCount; col++)
			{
				Assert.Equal (row == 1 || row == 2, m_bubbles [row, col].gameObject == null);
			}
		}
		AssertInCell (m_bubbles [3, 1], 1, 1);

		// Board.RemoveRows itself is expected not to destroy bubbles, so the destruction above
		// comes from the tool.
		m_board.RemoveRows (0, 1);
		Assert.True (m_bubbles [0, 0].gameObject != null);
		AssertInCell (m_bubbles [3, 0], 0, 0);
	}

	/// <summary>
	/// The cases are the last row, which has no next row, a negative row, and both rows of a
	/// two-row board.
	/// </summary>
	[Theory]
	[InlineData (5, 4)]
	[InlineData (5, -1)]
	[InlineData (2, 0)]
	public void MinusIgnoresRowsItCannotRemove (int rows, int row)
	{
		var test = new RowToolTests (rows);
		var minus = new MinusTwoBubblesPaintable { preview = new GameObject () };

		minus.OnClick (test.m_levelEditor, new GridPosition (row, 0));
		// A new GameObject starts active, so the tool must hide the preview itself.
		minus.OnHoverStay (test.m_levelEditor, new GridPosition (row, 0));

		Assert.Equal (rows, test.m_board.rowCount);
		Assert.True (test.m_bubbles [rows - 1, 0].gameObject != null);
		Assert.False (minus.preview.activeSelf);
	}

	[Theory]
	[InlineData (true, 1)]
	[InlineData (false, -1)]
	public void PreviewShowsHalfARowAboveOrBelowTheHoveredRowUntilExit (bool plus, int side)
	{
		BasePaintable tool = plus ? new PlusTwoBubblesPaintable () : new MinusTwoBubblesPaintable ();
		tool.preview = new GameObject ();
		// The preview starts hidden so that hovering is shown to activate it.
		tool.preview.SetActive (false);

		tool.OnHoverStay (m_levelEditor, new GridPosition (1, 6));

		Assert.True (tool.preview.activeSelf);
		// x = 5 is the container's 1 plus half the eight one-unit cells, even though column 6 was
		// hovered. y is row 1's centre moved by ±0.433, half the row spacing.
		AssertAt (5f, 2 - 0.5f - 0.8660254f + side * 0.4330127f, tool.preview.transform.position);
		tool.OnHoverExit (m_levelEditor);
		Assert.False (tool.preview.activeSelf);
		// Row 5 is past the last of the five rows, so the preview stays hidden.
		tool.OnHoverStay (m_levelEditor, new GridPosition (5, 0));
		Assert.False (tool.preview.activeSelf);
	}

	[Fact]
	public void IngredientArtShowsThePairedSprite ()
	{
		var lemon = new Sprite ();
		var art = new IngredientBubbleArt {
			ingredientSprite = new SpriteRenderer (),
			ingredientSpritePairs = new[] { new IngredientBubbleArt.IngredientSpritePair { ingredientType = IngredientType.Lemon, sprite = lemon } }
		};

		art.SetIngredient (IngredientType.Lemon);

		Assert.Same (lemon, art.ingredientSprite.sprite);
		// An ingredient with no pair throws KeyNotFoundException.
		Assert.Throws<KeyNotFoundException> (() => art.SetIngredient (IngredientType.Grape));
	}
}
