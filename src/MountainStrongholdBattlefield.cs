/*
 * Builds nine grass tiles with a stone path and village and wall sprites. It puts a stronghold at
 * 7 metres, with no tappables or decorations.
 */
using UnityEngine;

public class MountainStrongholdBattlefield : Battlefield
{
	public MountainStrongholdBattlefield ()
	{
		AddTile("bg_grass", "bg_massive_stone_wall_right", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_entrance", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_1", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_1", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_1", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_exit", "path_stone_grass");
		// The path switches to right and left end variants over the last three tiles.
		AddTile("bg_grass", "bg_mountain_forest", "path_stone_grass_right");
		AddTile("bg_grass", "bg_massive_stone_wall_left", "path_stone_grass_left");
		AddTile("bg_grass", "bg_massive_stone_wall_5", "path_stone_grass_right");
		
		Stronghold tower = new Stronghold();
		tower.xPositionInMetres = 5f + 2f;
		AddTower(tower);
	}
}
