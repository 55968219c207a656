/*
 * Builds eight grass tiles with a stone path, including a stone bridge path on the fourth, plus
 * wall and forest sprites. It then adds a square tower at 5 metres and one tree at x 11.2, y 2.
 */
using UnityEngine;

public class RagnarsStandBattlefield : Battlefield
{
	public RagnarsStandBattlefield ()
	{
		AddTile("bg_grass", "bg_mountain_village_exit", "path_stone_grass");
		AddTile("bg_grass", "bg_massive_stone_wall_left", "path_stone_grass");
		AddTile("bg_grass", "bg_massive_stone_wall_4", "path_stone_grass");
		AddTile("bg_grass", "bg_massive_stone_wall_2", "path_stone_grass_stone_bridge");
		AddTile("bg_grass", "bg_massive_stone_wall_right", "path_stone_grass");
		AddTile("bg_grass", null, "path_stone_grass_right");
		AddTile("bg_grass", "bg_mountain_forest", "path_stone_grass_left");
		AddTile("bg_grass", "bg_massive_stone_wall_left", "path_stone_grass");
		
		SquareTower tower = new SquareTower();
		tower.xPositionInMetres = 1f + 4f;
		AddTower(tower);
		
		AddDecoration("decoration_tree_2", 2f + 9.2f, 1f + 1f);
	}
}
