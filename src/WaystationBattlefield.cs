/// <summary>
/// Builds a level of eleven desert tiles, each with a snowy footprint path, plus a stone barricade
/// tower at 3.5 m and five plant and tree images. The stable spans tiles 6 and 7, and the far
/// necropolis fills the last tile.
/// </summary>
public class WaystationBattlefield : Battlefield
{
	public WaystationBattlefield ()
	{
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", "bg_stable_1", "path_snow_footprints" );
		AddTile( "bg_desert", "bg_stable_2", "path_snow_footprints" );
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", null, "path_snow_footprints" );
		AddTile( "bg_desert", "bg_necropolis_far", "path_snow_footprints" );
		
		Tower tower = new StoneBarricadeTower();
		// The lowest tower x among these levels; Titans uses 6 m and Under Siege 5 m.
		tower.xPositionInMetres = 3.5f;
		AddTower (tower);

		// Fractions times 5 give x positions of 1.8, 5.4, 9.6, 14.8 and 16.6 m.
		AddDecoration( "decoration_plant_5", 0.36f*5, 0.4f);
		AddDecoration( "decoration_plant_4", 1.08f*5, 0.8f );
		AddDecoration( "decoration_tree_8", 1.92f*5, 0.6f );
		AddDecoration( "decoration_tree_9", 2.96f*5, 2.1f );
		AddDecoration( "decoration_plant_9", 3.32f*5, 0.6f );
	}
}
