/*
 * Ingredient kinds that IngredientBubbleArt looks up in its sprite pairs.
 */
namespace QuameVio.BubbleShooter
{
	public enum IngredientType
	{
		Cherry,
		Lemon,
		Grape
	}
}
