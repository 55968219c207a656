/*
 * Builds a fixed eight-tile snow map on a footprint path, alternating open tiles with forest and
 * ruin backdrops. A single two-guard RuinedTower stands at 5 m, and two trees are placed by hand.
 */
using UnityEngine;

public class SnowValleyBattlefield : Battlefield
{
	public SnowValleyBattlefield() : base()
	{
		this.AddTile("bg_snow", null, "path_snow_footprints");
		this.AddTile("bg_snow", "bg_mountain_forest", "path_snow_footprints");
		this.AddTile("bg_snow", null, "path_snow_footprints");
		this.AddTile("bg_snow", "bg_snow_forest", "path_snow_footprints");
		this.AddTile("bg_snow", null, "path_snow_footprints");
		this.AddTile("bg_snow", "bg_ruins_2", "path_snow_footprints");
		this.AddTile("bg_snow", "bg_mountain_forest", "path_snow_footprints");
		this.AddTile("bg_snow", "bg_snow_forest", "path_snow_footprints");

		RuinedTower	tower = new RuinedTower();
		tower.xPositionInMetres = 5f;
		AddTower(tower);

		this.AddDecoration("decoration_tree_5", 1.5f, 1.9f);
		this.AddDecoration("decoration_tree_6", 8.8f, 1.7f);
	}
}
