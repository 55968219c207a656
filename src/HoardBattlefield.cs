/*
 * Builds thirteen jungle tiles: a dirt path that ends in a right-hand variant on the twelfth tile,
 * then a trapdoor tile with no path last. It then adds four tappables, a stronghold at 11 metres
 * and six decorations.
 */
using UnityEngine;

public class HoardBattlefield : Battlefield
{
	public HoardBattlefield ()
	{
		AddTile("bg_jungle_grass", "bg_oasis_2", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_1", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_2", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_3", "path_dirt_grass");
		AddTile("bg_jungle_grass", null, "path_dirt_grass");
		AddTile("bg_jungle_grass", null, "path_dirt_grass");
		AddTile("bg_jungle_grass", null, "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_1", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_2", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_3", "path_dirt_grass");
		AddTile("bg_jungle_grass", null, "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_1", "path_dirt_grass_right");
		AddTile("bg_jungle_grass", "bg_jungle_trapdoor", null);
		
		BrotherPatrickTappable tappable = new BrotherPatrickTappable(this);
		// The arithmetic here gives x 1.9 and y 2.4 for the tappable.
		tappable.SetPositionInMetres(3f - 1.1f, 1.5f + 0.9f);
		AddTappable(tappable);
		
		FlatLidChestGreyTappable tappable2 = new FlatLidChestGreyTappable(this);
		// The two grey chests sit near the far end, at x 21.0, y 0.9 and x 20.3, y 2.1.
		tappable2.SetPositionInMetres(20.8f + 0.2f, 0.3f + 0.6f);
		AddTappable(tappable2);
		
		// The variable is reused for the second chest. The first chest was already passed to
		// AddTappable, so reassigning only changes the local reference.
		tappable2 = new FlatLidChestGreyTappable(this);
		tappable2.SetPositionInMetres(20f + 0.3f, 1.3f + 0.8f);
		AddTappable(tappable2);
		
		RedLinedChestTappable tappable3 = new RedLinedChestTappable(this);
		// The red chest lands at x 22.1, y 1.9, beside the grey ones.
		tappable3.SetPositionInMetres(21f + 1.1f, 1.5f + 0.4f);
		AddTappable(tappable3);
		
		Stronghold tower = new Stronghold();
		tower.xPositionInMetres = 8f + 3;
		AddTower(tower);
		
		AddDecoration("decoration_plant_18", 5f + 3f, 1f + 1.6f);
		AddDecoration("decoration_plant_14", 8f + 3.1f, 3f + 0f);
		AddDecoration("decoration_tree_10", 10f + 3.9f, 1f + 1.4f);
		AddDecoration("decoration_jungle_1", 22f + 3.2f, 0f + 0.8f);
		AddDecoration("decoration_obelisk", 21f + 3.2f, 0f + 1.5f);
		AddDecoration("decoration_pirate_treasure", 18f + 3.3f, 1f + 1.1f);
	}
}
