// Plays the engine's part for the scripts in src/. Usage: ROWS ARG... (see README.md)
using System;
using System.Collections.Generic;
using System.Linq;
using QuameVio.BubbleShooter;
using QuameVio.BubbleShooter.LevelEditor;
using UnityEngine;

// Builds a board of ROWS full rows, taken from the first argument, then handles each further
// argument in turn. An argument starting with + or - drives the matching row tool through hover,
// click and exit at that row, and prints whether the preview showed, the row count and how many
// bubbles are destroyed so far. Any other argument is read as an ingredient name, and the sprite
// it selects is printed.
int rows = int.Parse (args [0]);
// SetBubble adds bubbleContainer.position to every cell position, so the container must be set
// before any bubble is placed.
var board = new Board { bubbleContainer = new GameObject ().transform };
var levelEditor = new LevelEditor { board = board };
var bubbles = new List<Bubble> ();
// Rows must exist before SetBubble, which indexes them directly.
board.InsertRows (0, rows);
for (int row = 0; row < rows; row++)
{
	for (int col = 0; col < board.colCount; col++)
	{
		var bubble = new Bubble ();
		bubbles.Add (bubble);
		board.SetBubble (new GridPosition (row, col), bubble);
	}
}

var plus = new PlusTwoBubblesPaintable { preview = new GameObject () };
var minus = new MinusTwoBubblesPaintable { preview = new GameObject () };
// Each sprite is named after its ingredient, so the printed sprite name equals the argument when
// the pairing works.
var art = new IngredientBubbleArt {
	ingredientSprite = new SpriteRenderer (),
	ingredientSpritePairs = Enum.GetValues<IngredientType> ().Select (type => new IngredientBubbleArt.IngredientSpritePair {
		ingredientType = type,
		sprite = new Sprite { name = type.ToString () }
	}).ToArray ()
};

foreach (string arg in args.Skip (1))
{
	if (arg.StartsWith ("+") || arg.StartsWith ("-"))
	{
		BasePaintable tool = arg [0] == '+' ? plus : minus;
		// The text after the sign is the row; the column is always 0, so "-2" acts on rows from 2.
		var gridPosition = new GridPosition (int.Parse (arg.Substring (1)), 0);
		tool.OnHoverStay (levelEditor, gridPosition);
		Vector3 at = tool.preview.transform.position;
		Console.WriteLine (arg + ": preview " + (tool.preview.activeSelf ? $"shown at ({at.x:0.###}, {at.y:0.###})" : "hidden"));
		tool.OnClick (levelEditor, gridPosition);
		tool.OnHoverExit (levelEditor);
		// A destroyed bubble's gameObject compares equal to null under Unity's ==, which is what
		// this count relies on.
		Console.WriteLine ($"{arg}: {board.rowCount} rows, {bubbles.Count (bubble => bubble.gameObject == null)} bubbles destroyed");
	}
	else
	{
		// Enum.Parse throws ArgumentException for a name that is not an IngredientType.
		art.SetIngredient (Enum.Parse<IngredientType> (arg));
		Console.WriteLine (arg + ": sprite " + art.ingredientSprite.sprite.name);
	}
}
