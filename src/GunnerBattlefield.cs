/*
 * Builds a fourteen-tile grassland with a dirt path on every tile and woods sprites on some. It
 * then adds one gunner tappable, a stone barricade tower and six decorations.
 */
using UnityEngine;

public class GunnerBattlefield : Battlefield
{
	public GunnerBattlefield ()
	{
		AddTile("bg_grass", "bg_woods_1", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_2", "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_3", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_2", "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_1", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_3", "path_dirt_grass");
		
		AddTile("bg_grass", "bg_woods_1", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_3", "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_2", "path_dirt_grass");
		
		// The tappable receives this battlefield while the battlefield is still being constructed.
		// It is placed at x 2.1, y 2.5 before being added.
		Tappable tappable = new GunnerTappable(this);
		tappable.SetPositionInMetres(1f + 1.1f, 1f + 1.5f);
		AddTappable(tappable);
		
		StoneBarricadeTower tower = new StoneBarricadeTower();
		// 8 + 2 places the barricade at 10 metres.
		tower.xPositionInMetres = 8f + 2;
		AddTower(tower);
		
		AddDecoration("decoration_plant_19", 2 + 0.9f, 1f + 0.7f);
		AddDecoration("decoration_dead_guard_2", 6 + 2.1f, 2f + 0.1f);
		AddDecoration("decoration_dead_guard_1", 9 + 2.8f, 2f + 0.3f);
		AddDecoration("decoration_dead_skeleton_1", 11 + 1.8f, 2f + 0.2f);
		AddDecoration("decoration_tree_11", 13 + 2.9f, 1f + 0.8f);
		// Two decorations reuse the same tree sprite, at x 15.9 and x 23.
		AddDecoration("decoration_tree_11", 21 + 2f, 0f + 0.9f);
	}
}
