/*
 * Builds a fixed fifteen-tile grass map on a stone path. It passes a stable, a four-tile mountain
 * village running from entrance to exit, and a mountain forest, ending at a castle on the last
 * tile. Two zombie catacombs (at 3.9 m and 22 m, intervals 6 and 5), one SquareTower at 8 m and
 * three trees are added after the tiles.
 */
using UnityEngine;

public class RoyalCitadelBattlefield : Battlefield
{
	public RoyalCitadelBattlefield() : base()
	{
		// Uses only the second stable image, as the random maps do when a stable lands on the
		// first tile.
		this.AddTile("bg_grass", "bg_stable_2", "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", "bg_mountain_village_entrance", "path_stone_grass");
		this.AddTile("bg_grass", "bg_mountain_village_2", "path_stone_grass");
		this.AddTile("bg_grass", "bg_mountain_village_3", "path_stone_grass");
		this.AddTile("bg_grass", "bg_mountain_village_exit", "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", "bg_mountain_forest", "path_stone_grass");
		this.AddTile("bg_grass", null, "path_stone_grass");
		this.AddTile("bg_grass", "bg_black_knight_castle", "path_stone_grass");


		//	Spawn some zombies near the start
		ZombieCatacombsTappable	zombieCatacombs = new ZombieCatacombsTappable(this);
		zombieCatacombs.SetPositionInMetres(3.9f, 1.0f);
		zombieCatacombs.spawnInterval = 6.0f; 
		AddTappable(zombieCatacombs);
		//	Spawn some zombies at the end
		ZombieCatacombsTappable	zombieCatacombs3 = new ZombieCatacombsTappable(this);
		zombieCatacombs3.SetPositionInMetres(22.0f, 1.0f);
		zombieCatacombs3.spawnInterval = 5.0f; 
		AddTappable(zombieCatacombs3);
		//	Add a tower
		SquareTower	tower = new SquareTower();
		tower.xPositionInMetres = 8.0f;
		AddTower(tower);

		// A negative height is used here.
		this.AddDecoration("decoration_tree_11", 1.6f, -0.3f);
		this.AddDecoration("decoration_tree_12", 19.5f, 2.0f);
		this.AddDecoration("decoration_tree_1", 7.1f, 0.9f);
	}
}
