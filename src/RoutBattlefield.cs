/*
 * Builds a fixed twelve-tile dark earth map on a footprint path, with rock backdrops on the first
 * tile and near the end. Three zombie catacombs sit at 6, 15 and 22 m, with spawn intervals
 * shrinking from 7 to 5 along the map. A Stronghold between two SquareTowers and four plants
 * complete it.
 */
using UnityEngine;

public class RoutBattlefield : Battlefield
{
	public RoutBattlefield() : base()
	{
		AddTile("bg_ripple_earth_dark", "bg_rock_4", "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", "bg_rock_1", "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", "bg_rock_2", "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", null, "path_snow_footprints");
		AddTile("bg_ripple_earth_dark", "bg_rock_3", "path_snow_footprints");

		//	Spawn some zombies near the start
		ZombieCatacombsTappable	zombieCatacombs = new ZombieCatacombsTappable(this);
		zombieCatacombs.SetPositionInMetres(6.0f, 1.0f);
		// Intervals of 7, 6 and 5 mean the catacombs further along spawn more often.
		zombieCatacombs.spawnInterval = 7.0f; 
		AddTappable(zombieCatacombs);
		//	Spawn some zombies in the middle
		ZombieCatacombsTappable	zombieCatacombs2 = new ZombieCatacombsTappable(this);
		zombieCatacombs2.SetPositionInMetres(15.0f, 1.0f);
		zombieCatacombs2.spawnInterval = 6.0f; 
		AddTappable(zombieCatacombs2);
		//	Spawn some zombies at the end
		ZombieCatacombsTappable	zombieCatacombs3 = new ZombieCatacombsTappable(this);
		zombieCatacombs3.SetPositionInMetres(22.0f, 1.0f);
		zombieCatacombs3.spawnInterval = 5.0f; 
		AddTappable(zombieCatacombs3);
		//	Add some towers and a stronghold
		SquareTower	tower = new SquareTower();
		tower.xPositionInMetres = 3.5f;
		AddTower(tower);
		// The Stronghold goes through the same AddTower call as the towers and sits between them
		// at 10.7 m.
		Stronghold	stronghold = new Stronghold();
		stronghold.xPositionInMetres = 10.7f;
		AddTower(stronghold);
		SquareTower	tower2 = new SquareTower();
		tower2.xPositionInMetres = 19.5f;
		AddTower(tower2);

		this.AddDecoration("decoration_plant_12", 2.0f, 2.1f);
		this.AddDecoration("decoration_plant_16", 7.2f, 1.8f);
		this.AddDecoration("decoration_plant_13", 16.9f, 1.9f);
		this.AddDecoration("decoration_plant_17", 18.0f, 2.3f);
	}
}
