/*
 * Builds a fixed nine-tile desert map that opens with the two-part oasis, followed by plain
 * footprint path. It has one SandstoneSquareTower at 7.5 m and five tree and plant decorations
 * placed by hand.
 */
using UnityEngine;

public class SandSeaBattlefield : Battlefield
{
	public SandSeaBattlefield() : base()
	{
		// The oasis halves are placed 1 then 2, the same order the random desert uses for its
		// landmarks.
		this.AddTile("bg_desert", "bg_oasis_1", "path_snow_footprints");
		this.AddTile("bg_desert", "bg_oasis_2", "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");
		this.AddTile("bg_desert", null, "path_snow_footprints");


		SandstoneSquareTower	tower = new SandstoneSquareTower();
		tower.xPositionInMetres = 7.5f;
		AddTower(tower);

		AddDecoration("decoration_tree_9", 3.9f, 1.1f);
		AddDecoration("decoration_plant_1", 3.4f, 1.4f);
		AddDecoration("decoration_plant_3", 8.9f, 1.7f);
		AddDecoration("decoration_plant_8", 11.4f, 0.8f);
		AddDecoration("decoration_plant_10", 12.8f, 1.1f);
	}
}
