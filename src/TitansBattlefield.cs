public class TitansBattlefield : Battlefield
{
	public TitansBattlefield()
	{
		// Each call appends one tile: ground, optional backdrop, optional path; null leaves that
		// layer empty.
		AddTile( "bg_grass", "bg_woods_1", "path_stone_grass" );
		AddTile( "bg_grass", "bg_woods_2", "path_stone_grass" );
		AddTile( "bg_grass", null, "path_stone_grass" );
		AddTile( "bg_grass", null, "path_stone_grass" );
		AddTile( "bg_grass", "bg_woods_3", "path_stone_grass" );
		AddTile( "bg_grass", null, "path_stone_grass" );
		AddTile( "bg_grass", "bg_rock_3", "path_stone_grass" );
		AddTile( "bg_grass", "bg_rock_4", "path_stone_grass" );
		AddTile( "bg_grass", "bg_river", "path_stone_grass_stone_bridge" );
		AddTile( "bg_grass", null, "path_stone_grass_right" );
		AddTile( "bg_grass", "bg_city_1", null );
		AddTile( "bg_grey_paving", "bg_city_2", null );
		
		Tower tower = new SquareTower();
		tower.xPositionInMetres = 6;
		AddTower ( tower );
		
		BreakingBarrelTappable barrelTappable;
		barrelTappable = new BreakingBarrelTappable(this);
		// 5*5-1.6 = 23.4 metres, near the right end of the twelve tiles.
		barrelTappable.SetPositionInMetres(5*5-1.6f, 2);
		barrelTappable.goldBonus = 5;
		AddTappable (barrelTappable);

		// 2.6*6 = 15.6 metres.
		AddDecoration("decoration_plant_16", 2.6f*6, 2f);
		AddDecoration("decoration_plant_17", 18.1f, 1);
		AddDecoration( "decoration_wagon", 22.6f, 0.6f );
		AddDecoration( "decoration_corn_2", 22.7f, 0.3f );
	}
}
