/*
 * Builds thirteen jungle tiles with a dirt path on each, temple sprites on the sixth and seventh,
 * and an oasis sprite last. It then adds a shrine tappable, a ruined tower and four plant
 * decorations.
 */
using UnityEngine;

public class MissionBattlefield : Battlefield
{
	public MissionBattlefield ()
	{
		AddTile("bg_jungle_grass", "bg_jungle_1", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_2", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_3", "path_dirt_grass");
		AddTile("bg_jungle_grass", null, "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_1", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_temple_1", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_temple_2", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_2", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_3", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_1", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_2", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_jungle_3", "path_dirt_grass");
		AddTile("bg_jungle_grass", "bg_oasis_1", "path_dirt_grass");
		
		Tappable tappable = new InspiringShrineTappable(this);
		// 8 + 2.6 and 2 + 0.5 place the shrine at x 10.6, y 2.5, past the tower at 7 metres.
		tappable.SetPositionInMetres(8f + 2.6f, 2f + 0.5f);
		AddTappable(tappable);
		
		RuinedTower tower = new RuinedTower();
		tower.xPositionInMetres = 5f + 2f;
		AddTower(tower);

		AddDecoration("decoration_plant_13", 2f + 3.3f, 1f + 1.1f);
		AddDecoration("decoration_plant_18", 8f + 2.4f, 0f + 0.4f);
		AddDecoration("decoration_plant_10", 10f + 3.3f, 2f + 0f);
		// The last plant sits at x 24.8.
		AddDecoration("decoration_plant_12", 21f + 3.8f, 0f + 0.4f);
	}
}
