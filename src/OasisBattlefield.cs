/// <summary>
/// Desert battlefield of thirteen tiles. The first eight carry the footprint path sprite, ending in
/// its right variant, and the last five carry marble slab path sprites, starting with a left
/// variant. Oasis, ruins and necropolis sprites sit on some tiles. It places a RuinedTower2 at 6
/// metres and a RuinedTower at 14 metres, then nine decorations.
/// </summary>
public class OasisBattlefield : Battlefield
{
	public OasisBattlefield ()
	{
		AddTile("bg_desert", null, "path_snow_footprints");
		AddTile("bg_desert", null, "path_snow_footprints");
		AddTile("bg_desert", null, "path_snow_footprints");
		AddTile("bg_desert", null, "path_snow_footprints");
		AddTile("bg_desert", "bg_oasis_1", "path_snow_footprints");
		AddTile("bg_desert", "bg_oasis_2", "path_snow_footprints");
		AddTile("bg_desert", null, "path_snow_footprints");
		AddTile("bg_desert", null, "path_snow_footprints_right");
		AddTile("bg_desert", "bg_ruins_2", "path_marble_slabs_desert_left");
		AddTile("bg_desert", null, "path_marble_slabs_desert");
		AddTile("bg_desert", null, "path_marble_slabs_desert");
		AddTile("bg_desert", null, "path_marble_slabs_desert");
		AddTile("bg_desert", "bg_necropolis_near", "path_marble_slabs_desert");
		
		RuinedTower2 tower1 = new RuinedTower2();
		tower1.xPositionInMetres = 2f + 4f;
		AddTower(tower1);
		
		RuinedTower tower2 = new RuinedTower();
		tower2.xPositionInMetres = 6f + 8f;
		AddTower(tower2);
		
		AddDecoration("decoration_ruins_2", 1f + 2.0f, 1f + 0.1f);
		// Negative offsets lower decorations: 1 + -0.1 gives y 0.9 here, and 1 + -0.4 gives 0.6 on
		// the next line.
		AddDecoration("decoration_tree_9", 4f + 7.9f, 1f + -0.1f);
		AddDecoration("decoration_plant_11", 4f + 4.1f, 1f + -0.4f);
		AddDecoration("decoration_plant_2", 6 + 5.7f, 1.5f + 0.4f);
		AddDecoration("decoration_plant_3", 10f + 9.1f, 1f + 0.2f);
		AddDecoration("decoration_plant_4", 10f + 10.2f, 1f + 0.7f);
		AddDecoration("decoration_plant_8", 0f + 1.2f, 1f + 0.5f);
		AddDecoration("decoration_well", 0f + 1.5f, 1f + 1f);
		AddDecoration("decoration_plant_10", 1f + 2.1f, 1f + 0.9f);
	}
}
