/*
 * Builds a fixed eleven-tile desert map with a two-part temple on tiles 3 and 4 and a necropolis
 * on the last tile. It places one InspiringShrineTappable at 4.6 m, one SandstoneSquareTower at
 * 10.5 m and six plants and a tree, all along a footprint path.
 */
using UnityEngine;

public class ShrineBattlefield : Battlefield
{
	public ShrineBattlefield() : base()
	{
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", "bg_temple_1", "path_snow_footprints");
		this.AddTile("bg_desert", "bg_temple_2", "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", "bg_necropolis", "path_snow_footprints");

		// Declared as the Tappable base type, since only positioning and registration are needed
		// here.
		Tappable	shrine = new InspiringShrineTappable(this);
		shrine.SetPositionInMetres(4.6f, 2.5f);
		AddTappable(shrine);
		//	Add a tower
		SandstoneSquareTower	tower = new SandstoneSquareTower();
		tower.xPositionInMetres = 10.5f;
		AddTower(tower);

		this.AddDecoration("decoration_plant_12", 4.2f, 1.5f);
		this.AddDecoration("decoration_plant_13", 3.6f, 2f);
		this.AddDecoration("decoration_plant_10", 1.4f, 1.4f);
		this.AddDecoration("decoration_plant_9", 1.6f, 1.9f);
		this.AddDecoration("decoration_plant_7", 11.7f, 2.4f);
		this.AddDecoration("decoration_tree_7", 7.5f, 2f);
	}
}
