/*
 * Sets up a fourteen-tile grass battlefield with a gunner tappable, a zombie catacombs tappable
 * whose spawnInterval is 6, and a ruined tower at 9 metres. The tower is kept in a field so
 * getTower can return it.
 */
using UnityEngine;

public class HerMajestyBattlefield : Battlefield
{	
	protected RuinedTower _tower;
	
	public HerMajestyBattlefield ()
	{
		AddTile("bg_grass", "bg_woods_3", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", "bg_rock_3", "path_dirt_grass");
		AddTile("bg_grass", "bg_rock_4", "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_2", "path_dirt_grass");
		AddTile("bg_grass", "bg_ruins_1", "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_3", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass_right");
		AddTile("bg_grass", "bg_stable_1", "path_stone_grass_left");
		
		Tappable tappable = new GunnerTappable(this);
		tappable.SetPositionInMetres(1.8f, 2.4f);
		AddTappable(tappable);
		
		ZombieCatacombsTappable tappable2 = new ZombieCatacombsTappable(this);
		tappable2.SetPositionInMetres(3.9f, 1f);		
		// spawnInterval is assigned before AddTappable, so the value is already set when the
		// battlefield receives the tappable.
		tappable2.spawnInterval = 6;
		AddTappable(tappable2);
		
		_tower = new RuinedTower();
		_tower.xPositionInMetres = 9;
		AddTower(_tower);
		
		AddDecoration("decoration_dead_guard_1", 1 + 2.1f, 1f + 0.8f);
		AddDecoration("decoration_dead_skeleton_1", 3 + 1.8f, 2f + 0.1f);
		AddDecoration("decoration_tree_11", 4 + 2.8f, 1f + 0.3f);
		AddDecoration("decoration_tree_12", 10 + 2f, 1f + 0f);
	}
	
	/// <summary>
	/// Returns the ruined tower as the base Tower type. The constructor always assigns it, so it is
	/// set on any built instance.
	/// </summary>
	public Tower getTower()
	{
		return _tower;
	}
}
