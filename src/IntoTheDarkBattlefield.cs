/*
 * Builds fourteen tiles: seven of dirty grass with no path, ending at a snow edge, then seven of
 * snow whose footprint path runs from a left to a right end variant. It adds a zombie tappable, a
 * ruined tower at 3.5 metres and four decorations.
 */
using UnityEngine;

public class IntoTheDarkBattlefield : Battlefield
{
	public IntoTheDarkBattlefield ()
	{
		AddTile("bg_dirty_grass", "bg_mountain_forest", null);
		AddTile("bg_dirty_grass", null, null);
		AddTile("bg_dirty_grass", null, null);
		AddTile("bg_dirty_grass", null, null);
		AddTile("bg_dirty_grass", null, null);
		AddTile("bg_dirty_grass", null, null);
		AddTile("bg_dirty_grass", "bg_snow_edge", null);
		
		AddTile("bg_snow", "bg_massive_stone_wall_left", "path_snow_footprints_left");
		AddTile("bg_snow", "bg_massive_stone_wall_1", "path_snow_footprints");
		AddTile("bg_snow", "bg_massive_stone_wall_right", "path_snow_footprints");
		AddTile("bg_snow", "bg_snow_forest", "path_snow_footprints");
		AddTile("bg_snow", null, "path_snow_footprints");
		AddTile("bg_snow", "bg_cavern_entrance_1", "path_snow_footprints");
		AddTile("bg_snow", "bg_cavern_entrance_2", "path_snow_footprints_right");
		
		RagingZombieCatacombsTappable tappable2 = new RagingZombieCatacombsTappable(this);
		tappable2.SetPositionInMetres(5f + 3f, 1f + 0f);		
		// Spawn settings are set before AddTappable; the tappable sits at x 8, y 1.
		tappable2.spawnInterval = 4;
		tappable2.spawnRank = 2;
		AddTappable(tappable2);

		RuinedTower2 tower = new RuinedTower2();
		tower.xPositionInMetres = 2f + 1.5f;
		AddTower(tower);
		
		AddDecoration("decoration_tree_3", 3f + 3f, 0f + 0.8f);
		AddDecoration("decoration_tree_5", 6f + 5f, 1f + 0.2f);
		// 0 - 0.2 gives this rock a negative y of -0.2.
		AddDecoration("decoration_rock_1", 14f + 9.2f, 0f - 0.2f);
		AddDecoration("decoration_rock_1", 18f + 10.1f, 4 + 1.3f);
	}
}
