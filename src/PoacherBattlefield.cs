/*
 * Builds twelve grass tiles with a dirt path, with farmhouse sprites on the fourth and fifth. It
 * adds a caged dragon tappable at x 4.2, y 1.5, a pallisade tower and seven trees.
 */
using UnityEngine;

public class PoacherBattlefield : Battlefield
{
	public PoacherBattlefield ()
	{
		AddTile("bg_grass", "bg_mountain_forest", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", "bg_farmhouse_1", "path_dirt_grass");
		AddTile("bg_grass", "bg_farmhouse_2", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		
		Tappable tappable = new CagedDragonTappable(this);
		tappable.SetPositionInMetres(2f + 2.2f, 1f + 0.5f);
		AddTappable(tappable);
		
		PallisadeTower tower = new PallisadeTower();
		// 5 + 6 puts the tower at 11 metres, so its setter places the entrance at 10.5.
		tower.xPositionInMetres = 5f + 6f;
		AddTower(tower);
		
		AddDecoration("decoration_tree_felled", 1f + 1.6f, 0f + 1f);
		// 1 + -0.7 gives y 0.3. Six of the seven trees sit between x 12.4 and x 20.3.
		AddDecoration("decoration_tree_2", 4f + 8.4f, 1f + -0.7f);
		AddDecoration("decoration_tree_5", 5f + 8.8f, 0f + 0.6f);
		AddDecoration("decoration_tree_13", 6f + 8.2f, 1f + 0.6f);
		AddDecoration("decoration_tree_6", 6f + 9.9f, 1f + 0.1f);
		AddDecoration("decoration_tree_4", 7f + 9.6f, 1f + 0.8f);
		AddDecoration("decoration_tree_3", 7f + 13.3f, 1f + -0.1f);
	}
}
