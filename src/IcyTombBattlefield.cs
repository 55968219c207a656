/*
 * Fills twelve ice cave tiles, only the first carrying a footprint path. It places two dias towers
 * six metres apart, at 6 and 12 metres.
 */
using UnityEngine;

public class IcyTombBattlefield : Battlefield
{
	public IcyTombBattlefield ()
	{
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", "path_snow_footprints_right");
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		AddTile("bg_ice_cave_floor", "bg_ice_cave_wall_1", null);
		
		DiasTower tower = new DiasTower();
		tower.xPositionInMetres = 1f + 5f;
		AddTower(tower);
		
		// One local is reused for both towers; the first has already been passed to AddTower
		// before it is replaced.
		tower = new DiasTower();
		tower.xPositionInMetres = 1f + 11f;
		AddTower(tower);
	}
}
