/*
 * Builds twelve marble dungeon tiles with no paths, opening on a necropolis entrance. It then adds
 * a red chest tappable, three dias towers and two obelisks.
 */
using UnityEngine;

public class NecropolisBattlefield : Battlefield
{
	public NecropolisBattlefield ()
	{
		AddTile("bg_marble_slabs", "bg_necropolis_entrance", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_1", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_2", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_3", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_1", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_2", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_3", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_1", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_2", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_3", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_1", null);
		AddTile("bg_marble_slabs", "bg_dungeon_wall_1", null);
		
		Tappable tappable = new RedLinedChestTappable(this);
		// The chest sits at x 7.6, y 2.2, between the first two towers.
		tappable.SetPositionInMetres(5f + 2.6f, 1f + 1.2f);
		AddTappable(tappable);
		
		DiasTower tower = new DiasTower();
		// The towers are four metres apart, at 6, 10 and 14, and one local is reused for all
		// three.
		tower.xPositionInMetres = 0f + 6f;
		AddTower(tower);
		
		tower = new DiasTower();
		tower.xPositionInMetres = 4f + 6f;
		AddTower(tower);
		
		tower = new DiasTower();
		tower.xPositionInMetres = 8f + 6f;
		AddTower(tower);
		
		AddDecoration("decoration_obelisk", 4f + 4f, 0f + 1.2f);
		// Both obelisks share y 1.2, at x 8 and x 16.
		AddDecoration("decoration_obelisk", 11f + 5f, 1f + 0.2f);
	}
}
