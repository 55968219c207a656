/*
 * Lines up thirteen jungle tiles, then adds a ruined tower at 15 metres and a poison basket
 * tappable at x 5.1, y 2.3.
 */
using UnityEngine;

public class HeartOfDarknessBattlefield : Battlefield
{
	public HeartOfDarknessBattlefield ()
	{
		AddTile("bg_jungle_grass", "bg_jungle_2", null);
		AddTile("bg_jungle_grass", "bg_jungle_3", null);
		AddTile("bg_jungle_grass", "bg_jungle_4", null);
		AddTile("bg_jungle_grass", "bg_jungle_5", null);
		AddTile("bg_jungle_grass", "bg_jungle_1", null);
		AddTile("bg_jungle_grass", "bg_jungle_2", null);
		AddTile("bg_jungle_grass", "bg_jungle_3", null);
		AddTile("bg_jungle_grass", null, null);
		AddTile("bg_jungle_grass", "bg_jungle_1", null);
		AddTile("bg_jungle_grass", "bg_jungle_2", null);
		// The first ten tiles pass no path sprite. Paths appear only on the last three tiles,
		// alternating left, right and left variants.
		AddTile("bg_jungle_grass", "bg_jungle_3", "path_dirt_grass_left");
		AddTile("bg_jungle_grass", "bg_jungle_1", "path_dirt_grass_right");
		AddTile("bg_jungle_grass", "bg_jungle_2", "path_dirt_grass_left");
		
		RuinedTower2 tower2 = new RuinedTower2();
		// 2 + 13 gives 15 metres.
		tower2.xPositionInMetres = 2f + 13;
		AddTower(tower2);
		
		Tappable tappable = new GreenBasketPoisonTappable(this);
		tappable.SetPositionInMetres(3f + 2.1f, 1f + 1.3f);
		AddTappable(tappable);
	}
}
