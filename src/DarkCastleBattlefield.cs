/*
 * Builds a snowy battlefield from ten AddTile calls. Each call names a ground sprite, an optional
 * second sprite and an optional path sprite. The constructor then places two towers and five
 * decorations.
 */
using UnityEngine;

public class DarkCastleBattlefield : Battlefield
{
	public DarkCastleBattlefield ()
	{
		AddTile("bg_snow", "bg_mountain_forest", "path_snow_footprints");
		AddTile("bg_snow", null, "path_snow_footprints");
		AddTile("bg_snow", null, "path_snow_footprints");
		AddTile("bg_snow", null, "path_snow_footprints");
		AddTile("bg_snow", null, "path_snow_footprints");
		AddTile("bg_snow", "bg_snow_forest", "path_snow_footprints");
		AddTile("bg_snow", "bg_mountain_forest", "path_snow_footprints");
		AddTile("bg_snow", null, "path_snow_footprints");
		AddTile("bg_snow", "bg_snow_forest", "path_snow_footprints_right");
		// This is the only tile with no path sprite. The tile before it uses the right-hand
		// footprint variant.
		AddTile("bg_snow", "bg_black_knight_castle", null);

		// Positions are written as sums in metres: 2 + 1.5 puts this tower at 3.5, and 5 + 3.5
		// puts the next one at 8.5.
		RuinedTower2 tower1 = new RuinedTower2();
		tower1.xPositionInMetres = 2f + 1.5f;
		AddTower(tower1);

		RuinedTower tower2 = new RuinedTower();
		tower2.xPositionInMetres = 5f + 3.5f;
		AddTower(tower2);

		AddDecoration("decoration_tree_5", 2f + 3.6f, 0f + 0.5f);
		AddDecoration("decoration_ruins_1", 3f + 3f, 0f + 1.8f);
		AddDecoration("decoration_gallows", 5f + 10.9f, 1f + 0.6f);
		AddDecoration("decoration_tree_6", 4f + 6.7f, 0 + 1.9f);
		AddDecoration("decoration_tree_felled", 6f + 8.2f, 1f + 0.7f);
	}
}
