/*
 * Lays out a four-tile graveyard of dirty grass with a cobbled path, the last tile carrying the
 * graveyard end sprite. It adds eight decorations and no towers or tappables.
 */
using UnityEngine;

public class GraveyardBattlefield : Battlefield
{
	public GraveyardBattlefield ()
	{
		AddTile("bg_dirty_grass", null, "path_cobbles");
		AddTile("bg_dirty_grass", null, "path_cobbles");
		AddTile("bg_dirty_grass", null, "path_cobbles");
		AddTile("bg_dirty_grass", "bg_graveyard_end", "path_cobbles");
		
		AddDecoration("decoration_grave_2", 0 + 1.2f, 1f + 0.1f);
		AddDecoration("decoration_gravestone", 0 + 2.8f, 1f + 0.5f);
		// Positions are metre sums, so this grave sits at x 3.7, y 1.8.
		AddDecoration("decoration_grave", 1 + 2.7f, 1f + 0.8f);
		AddDecoration("decoration_tree_11", 1 + 2.2f, 0f + 0f);
		AddDecoration("decoration_plant_19", 3 + 2.8f, 0f + 0.4f);
		AddDecoration("decoration_tomb", 3 + 2.7f, 1f + 0.8f);
		AddDecoration("decoration_tree_1", 0 + 1.9f, 1f + 0.9f);
		AddDecoration("decoration_gravestone_2", 4 + 3.5f, 0f + 0.8f);
	}
}
