/*
 * Lays eleven jungle tiles, none with a path, with beach sprites on the first five. It then adds a
 * sandstone tower at 5 metres, a barrel tappable, two cannon tappables and eight decorations.
 */
using UnityEngine;

public class JungleBattlefield : Battlefield
{
	public JungleBattlefield ()
	{
		AddTile("bg_jungle_grass", "bg_beach_1", null);
		AddTile("bg_jungle_grass", "bg_beach_2", null);
		AddTile("bg_jungle_grass", "bg_beach_1", null);
		AddTile("bg_jungle_grass", "bg_beach_4", null);
		AddTile("bg_jungle_grass", "bg_beach_5", null);
		AddTile("bg_jungle_grass", null, null);
		AddTile("bg_jungle_grass", "bg_jungle_1", null);
		AddTile("bg_jungle_grass", "bg_jungle_2", null);
		AddTile("bg_jungle_grass", "bg_jungle_3", null);
		AddTile("bg_jungle_grass", "bg_jungle_1", null);
		AddTile("bg_jungle_grass", "bg_jungle_2", null);
		
		SandstoneSquareTower tower = new SandstoneSquareTower();
		tower.xPositionInMetres = 3f + 2;
		AddTower(tower);
		
		BreakingBarrelTappable barrelTappable = new BreakingBarrelTappable(this);
		barrelTappable.SetPositionInMetres(1f + 1.2f, 0f + 0.6f);
		// goldBonus is assigned before the barrel is added; the barrel sits at x 2.2, y 0.6.
		barrelTappable.goldBonus = 5;
		AddTappable(barrelTappable);
		
		CannonTappable cannonTappable = new CannonTappable(this);
		cannonTappable.SetPositionInMetres(2f + 5.4f, 1f + 1f);
		AddTappable(cannonTappable);
		
		// The cannon variable is reused. The second cannon goes at x 7.0, y 2.8, just left of and
		// above the first at x 7.4, y 2.0.
		cannonTappable = new CannonTappable(this);
		cannonTappable.SetPositionInMetres(2f + 5f, 1f + 1.8f);
		AddTappable(cannonTappable);
		
		AddDecoration("decoration_jungle_1", 0f + 0.6f, 0 + 0.3f);
		// 2 + -0.2 gives y 1.8.
		AddDecoration("decoration_tree_7", 0f + 0.8f, 2f + -0.2f);
		AddDecoration("decoration_plant_15", 1f + 2.4f, 1f + 0.3f);
		AddDecoration("decoration_plant_4", 3f + 3.1f, 2f + 0.6f);
		AddDecoration("cannonballs", 3f + 3.2f, 2f + 0.1f);
		AddDecoration("decoration_plant_16", 4f + 6.6f, 1f + 0.3f);
		AddDecoration("decoration_jungle_1", 7f + 10.9f, 1f + 0.9f);
		AddDecoration("decoration_jungle_1", 7f + 2.2f, 0 + 0.5f);
	}
}
