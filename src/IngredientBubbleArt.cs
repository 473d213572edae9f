/*
 * Shows an ingredient picture on pooled bubble art: the serialized pairs become a lookup table on
 * first use, and SetIngredient sets the renderer's sprite from that table.
 */
using UnityEngine;
using System.Collections.Generic;

namespace QuameVio.BubbleShooter
{
	public class IngredientBubbleArt : BubbleArtPoolable
	{
		[System.Serializable]
		public struct IngredientSpritePair
		{
			public IngredientType ingredientType;
			public Sprite sprite;
		}

		public SpriteRenderer ingredientSprite;
		public IngredientSpritePair[] ingredientSpritePairs;

		private Dictionary<IngredientType, Sprite> m_ingredientSpriteTable;

		private Dictionary<IngredientType, Sprite> ingredientSpriteTable
		{
			get
			{
				if (m_ingredientSpriteTable == null)
				{
					m_ingredientSpriteTable = new Dictionary<IngredientType, Sprite> ();
					foreach (var pair in ingredientSpritePairs)
					{
						// Add throws on a repeated ingredient type, so each type may appear only
						// once in the pairs.
						m_ingredientSpriteTable.Add (pair.ingredientType, pair.sprite);
					}
				}
				return m_ingredientSpriteTable;
			}
		}

		public void SetIngredient (IngredientType ingredientType)
		{
			// A type with no pair throws KeyNotFoundException.
			ingredientSprite.sprite = ingredientSpriteTable [ingredientType];
		}
	}
}
