/*
 * Builds a fixed eight-tile grass ravine lined with stone wall pieces. The third tile carries a
 * wooden bridge path, and a single SquareTower stands at 6.5 metres.
 */
using UnityEngine;

public class RavineBattlefield : Battlefield
{
	public RavineBattlefield() : base()
	{
		this.AddTile("bg_grass", "bg_massive_stone_wall_left", "path_stone_grass");
		this.AddTile("bg_grass", "bg_massive_stone_wall_1", "path_stone_grass");
		this.AddTile("bg_grass", "bg_massive_stone_wall_2", "path_stone_grass_wooden_bridge");
		this.AddTile("bg_grass", "bg_massive_stone_wall_4", "path_stone_grass");
		this.AddTile("bg_grass", "bg_massive_stone_wall_3", "path_stone_grass");
		this.AddTile("bg_grass", "bg_massive_stone_wall_4", "path_stone_grass");
		this.AddTile("bg_grass", "bg_massive_stone_wall_1", "path_stone_grass");
		this.AddTile("bg_grass", "bg_massive_stone_wall_5", "path_stone_grass");

		SquareTower	tower = new SquareTower();
		tower.xPositionInMetres = 6.5f;
		this.AddTower(tower);
	}
}
