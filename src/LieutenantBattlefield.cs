/*
 * Builds twelve marble dungeon tiles with no path, ending in two stair tiles. It places a tomb
 * tappable, a red chest, three dias towers and three pots.
 */
using UnityEngine;

public class LieutenantBattlefield : Battlefield
{
	public LieutenantBattlefield ()
	{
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
		AddTile("bg_marble_slabs", "bg_dungeon_stairs_1", null);
		AddTile("bg_marble_slabs", "bg_dungeon_stairs_2", null);
		
		Tappable tappable = new GhostPaladinTombTappable(this);
		tappable.SetPositionInMetres(2f + 3, 1f + 1.3f);
		AddTappable(tappable);
		
		// The same Tappable variable is reused. The chest lands at x 23.7, y 1.8, while the tomb
		// sits at x 5, y 2.3.
		tappable = new RedLinedChestTappable(this);
		tappable.SetPositionInMetres(21f + 2.7f, 1f + 0.8f);
		AddTappable(tappable);
		
		DiasTower tower = new DiasTower();
		// The towers sit six metres apart: 0 + 2 = 2, 2 + 6 = 8 and 4 + 10 = 14.
		tower.xPositionInMetres = 0f + 2f;
		AddTower(tower);
		
		tower = new DiasTower();
		tower.xPositionInMetres = 2f + 6f;
		AddTower(tower);
		
		tower = new DiasTower();
		tower.xPositionInMetres = 4f + 10f;
		AddTower(tower);
		
		AddDecoration("decoration_pot_1", 5f + 1.3f, 1f + 0.5f);
		AddDecoration("decoration_pot_1", 15f + 2.0f, 1f + 0.6f);
		AddDecoration("decoration_pot_2", 15f + 2.4f, 1f + 1.2f);
	}
}
