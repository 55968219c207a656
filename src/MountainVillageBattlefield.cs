/*
 * Lines up nine village tiles with a stone path, then adds a square tower at 3.3 metres and a
 * campfire decoration.
 */
using UnityEngine;

public class MountainVillageBattlefield : Battlefield
{
	public MountainVillageBattlefield ()
	{
		AddTile("bg_grass", "bg_mountain_village_entrance", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_1", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_2", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_3", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_1", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_4", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_5", "path_stone_grass");
		AddTile("bg_grass", "bg_mountain_village_exit", "path_stone_grass");
		AddTile("bg_grass", "bg_massive_stone_wall_left", "path_stone_grass");
		
		SquareTower tower = new SquareTower();
		tower.xPositionInMetres = 2f + 1.3f;
		AddTower(tower);
		
		// This overload takes a built decoration object rather than a sprite name; the campfire
		// goes at x 9, y 2.
		AddDecoration(new CampfireDecoration(null), 8f + 1f, 1f + 1f);
	}
}
