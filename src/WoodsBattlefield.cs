/// <summary>
/// Builds a night forest level of twelve identical tiles with three bat spawners, one vampire
/// spawner, a shrine, clusters of night trees, light-ray images and a night torch near the right
/// edge. Each spawner gets its timing through properties after it is constructed. The middle bat
/// spawner and the vampire spawner also get promotion settings.
/// </summary>
public class WoodsBattlefield : Battlefield
{	
	public WoodsBattlefield()
	{
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		AddTile( "bg_dirty_grass_night", null, "path_stone_grass_night" );
		
		BatSpawnTappable tappable;
		tappable = new BatSpawnTappable(this);
		// BatSpawnTappable.SetPositionInMetres ignores this y and always uses 2.5.
		tappable.SetPositionInMetres(10f, 2.5f);
		// Setting the interval also resets this spawner's countdown to 6 s.
		tappable.spawnInterval = 6.0f;
		AddTappable(tappable);

		tappable = new BatSpawnTappable(this);
		tappable.SetPositionInMetres(16f, 2.5f);
		tappable.spawnInterval = 7.0f;
		// From rank 0 the rank rises once every 7 spawns: bat 7 is rank 1 and bat 35 reaches rank
		// 5, after which promotion stops. At 7 s apart, that is 245 s after the countdown starts.
		tappable.promoteEvery = 6;
		tappable.maxRank = 5;
		AddTappable(tappable);

		// Third spawner: like the first, but at 19 m.
		tappable = new BatSpawnTappable(this);
		tappable.SetPositionInMetres(19f, 2.5f);
		tappable.spawnInterval = 6.0f;
		AddTappable(tappable);

		BatVampireSpawnTappable vampireTappable;
		// Set up through the same spawnInterval, promoteEvery and maxRank properties; at
		// promoteEvery 8 it would need 9 spawns per rank if it counts like BatSpawnTappable.
		vampireTappable = new BatVampireSpawnTappable(this);
		vampireTappable.SetPositionInMetres(13f, 2.5f);
		vampireTappable.spawnInterval = 7.0f;
		vampireTappable.promoteEvery = 8;
		vampireTappable.maxRank = 5;
		AddTappable(vampireTappable);

		InspiringShrineTappable shrineTappable;
		shrineTappable = new InspiringShrineTappable(this);
		// Shrine at 6.5 m, y 1.8, beside the light rays near 6 m.
		shrineTappable.SetPositionInMetres(6.5f, 1.8f);
		AddTappable(shrineTappable);
		
		AddDecoration("decoration_tree_2_night", 0.6f, 0.6f);
		AddDecoration("decoration_tree_3_night", 2.7f, 0.3f);
		AddDecoration("decoration_tree_4_night", 3.4f, 1.2f);
		AddDecoration("decoration_tree_3_night", 4.2f, 0.4f);
		AddDecoration("decoration_tree_2_night", 4.9f, 1.4f);
		
		// Trees are placed in clusters around 0.6–4.9, 6–9.9, 10.9–12.9, 14–17.4 and 18.8–22.2 m,
		// and some use negative y values.
		AddDecoration("decoration_tree_3_night", 6.0f, -0.6f);
		AddDecoration("decoration_tree_2_night", 6.9f, -0.2f);
		AddDecoration("decoration_tree_2_night", 8.4f, 0.2f);
		AddDecoration("decoration_tree_2_night", 9.2f, 0.4f);
		AddDecoration("decoration_tree_4_night", 7.6f, 1.2f);
		AddDecoration("decoration_tree_3_night", 8.8f, 1.5f);
		AddDecoration("decoration_tree_4_night", 9.9f, 1.3f);
		
		AddDecoration("decoration_tree_2_night", 11.8f, 0.1f);
		AddDecoration("decoration_tree_3_night", 10.9f, 0.7f);
		AddDecoration("decoration_tree_4_night", 11.7f, 1.6f);
		AddDecoration("decoration_tree_3_night", 12.2f, 0.2f);
		AddDecoration("decoration_tree_2_night", 12.9f, 1.1f);
		
		AddDecoration("decoration_tree_3_night", 14f, 0.2f);
		AddDecoration("decoration_tree_2_night", 15.1f, 0.3f);
		
		AddDecoration("decoration_tree_3_night", 14.7f, 1.4f);
		AddDecoration("decoration_tree_4_night", 16f, 1.5f);
		AddDecoration("decoration_tree_3_night", 16.8f, 0.2f);
		AddDecoration("decoration_tree_2_night", 17.4f, 0.9f);
		
		AddDecoration("decoration_tree_3_night", 18.8f, -0.2f);
		// The stone tomb sits at 19.2 m, near the third bat spawner at 19 m.
		AddDecoration("stone_tomb_night", 19.2f, 1.3f);
		AddDecoration("decoration_tree_4_night", 20.9f, -0.1f);
		AddDecoration("decoration_tree_2_night", 20.6f, 1.3f);
		AddDecoration("decoration_tree_3_night", 22.2f, 0.7f);

		// Three light-ray images between 5.7 and 6.3 m, just left of the shrine.
		AddDecoration("ray_1", 6.2f, 1f);
		AddDecoration("ray_2", 5.7f, 0.8f);
		AddDecoration("ray_2", 6.3f, 0.7f);

		Decoration torch = Decorations.GetTorchNight();
		// Placed 0.8 m short of _widthInMetres, which is read here after every tile has been
		// added.
		AddDecoration(torch, _widthInMetres-0.8f, 1.9f);
	}
}
