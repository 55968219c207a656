/// <summary>
/// Builds a 20-metre beach battlefield of ten two-metre tiles with no path sprites, a stone
/// barricade tower at the 10 m midpoint, two breakable barrels and jungle scenery. Every piece is
/// placed through the base class, which converts metres to pixels at 64 per metre.
/// </summary>
public class BeachBattlefield : Battlefield {
	public BeachBattlefield() : base() {
		AddTile("bg_jungle_grass", "bg_beach_3", null);
		AddTile("bg_jungle_grass", "bg_beach_2", null);
		AddTile("bg_jungle_grass", "bg_beach_1", null);
		AddTile("bg_jungle_grass", "bg_beach_1", null);
		AddTile("bg_jungle_grass", "bg_beach_2", null);
		AddTile("bg_jungle_grass", "bg_beach_1", null);
		AddTile("bg_jungle_grass", "bg_beach_2", null);
		AddTile("bg_jungle_grass", "bg_beach_2", null);
		AddTile("bg_jungle_grass", "bg_beach_1", null);
		AddTile("bg_jungle_grass", "bg_beach_2", null);
		
		StoneBarricadeTower tower = new StoneBarricadeTower();
		tower.xPositionInMetres = 10;
		AddTower(tower);
		
		BreakingBarrelTappable bbt = new BreakingBarrelTappable(this);
		// The position must be set before AddTappable, which reads it only once; 4.9 m becomes x =
		// 313.6 px.
		bbt.SetPositionInMetres(4.9f, 1.9f);
		bbt.goldBonus = 5;
		AddTappable(bbt);
		bbt = new BreakingBarrelTappable(this);
		bbt.SetPositionInMetres(7.9f, 0.9f);
		bbt.goldBonus = 5;
		AddTappable(bbt);
		
		AddDecoration("decoration_plant_1", 1.1f, 1.4f);
		AddDecoration("decoration_tree_7", 2.8f, 0.8f);
		AddDecoration("decoration_tree_9", 3.2f, 1.3f);
		AddDecoration("decoration_tree_8", 5.9f, 0.5f);
		AddDecoration("decoration_plant_13", 6.1f, 1.2f);
		
		AddDecoration("decoration_tree_7", 13.8f, 0.8f);
		AddDecoration("decoration_plant_2", 14.9f, 1.1f);
		AddDecoration("decoration_plant_11", 16.4f, 1.2f);
		AddDecoration("decoration_jungle_1", 16.9f, 1.1f);
		AddDecoration("decoration_plant_12", 16.6f, 1.9f);
		AddDecoration("decoration_jungle_1", 19.3f, 0.7f);
		AddDecoration("decoration_tree_7", 19.8f, 1.8f);
	}
}
