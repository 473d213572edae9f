/*
 * Keeps the board as a list of fixed-width rows of bubble references, and keeps each bubble's
 * transform at the world position of its cell. InsertRows and RemoveRows shift whole rows and then
 * re-place every bubble, so positions follow the new row indices. RemoveRows raises
 * BubbleRemovedEvent for each non-null bubble it took out, after the board is already updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace QuameVio.BubbleShooter
{
	/// <summary>
	/// Rows of hexagonally packed cells, each holding a bubble or nothing. Row 0 is at the top;
	/// odd rows are shifted right by one cell radius.
	/// </summary>
	public class Board : MonoBehaviour
	{
		public Transform bubbleContainer;
		public int colCount = 8;
		public float cellRadius = 0.5f;

		public event Action<IBubble> BubbleRemovedEvent;

		private readonly List<IBubble[]> m_rows = new List<IBubble[]> ();

		public int rowCount
		{
			get { return m_rows.Count; }
		}

		public float verticalDistanceBetweenBubbles
		{
			// This is the row spacing of hexagonal packing; with radius 0.5 it is about 0.866.
			get { return cellRadius * (float)Math.Sqrt (3); }
		}

		/// <summary>
		/// Centre of the cell relative to bubbleContainer.
		/// </summary>
		public Vector3 GetPositionOnBoard (GridPosition gridPosition)
		{
			// For row 3, col 3 and radius 0.5: x = 0.5*7 + 0.5 = 4 (odd row shift) and y = -(0.5 +
			// 3*0.866) ≈ -3.098.
			float x = cellRadius * (2 * gridPosition.col + 1) + (gridPosition.row % 2 != 0 ? cellRadius : 0);
			float y = -(cellRadius + gridPosition.row * verticalDistanceBetweenBubbles);
			return new Vector3 (x, y, 0);
		}

		public void SetBubble (GridPosition gridPosition, IBubble bubble)
		{
			// No bounds check: a bad row or col throws from the list or array. A null bubble is
			// stored before the next line throws.
			m_rows [gridPosition.row] [gridPosition.col] = bubble;
			bubble.gameObject.transform.position = bubbleContainer.position + GetPositionOnBoard (gridPosition);
		}

		public void InsertRows (int row, int count)
		{
			for (int i = 0; i < count; i++)
			{
				// Inserting repeatedly at the same index pushes earlier rows down; row may equal
				// rowCount to append.
				m_rows.Insert (row, new IBubble[colCount]);
			}
			PlaceBubbles ();
		}

		public void RemoveRows (int row, int count)
		{
			// GetRange throws if row + count runs past the last row.
			List<IBubble[]> removed = m_rows.GetRange (row, count);
			m_rows.RemoveRange (row, count);
			PlaceBubbles ();
			// Handlers run after the removal and re-placement, so they see the shortened board.
			foreach (IBubble bubble in removed.SelectMany (cells => cells).Where (bubble => bubble != null))
			{
				BubbleRemovedEvent?.Invoke (bubble);
			}
		}

		private void PlaceBubbles ()
		{
			for (int row = 0; row < m_rows.Count; row++)
			{
				for (int col = 0; col < m_rows [row].Length; col++)
				{
					if (m_rows [row] [col] != null)
					{
						SetBubble (new GridPosition (row, col), m_rows [row] [col]);
					}
				}
			}
		}
	}
}
