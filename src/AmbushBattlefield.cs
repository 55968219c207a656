/// <summary>
/// Builds a 26-metre battlefield from 13 two-metre tiles laid left to right, then places two towers
/// and two decorations. Tile order alone fixes each tile's x position, because the base class's Add
/// methods place everything at 64 px per metre.
/// </summary>
public class AmbushBattlefield : Battlefield {
	public AmbushBattlefield() : base() {
		AddTile("bg_grass", "bg_woods_3", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass");
		AddTile("bg_grass", "bg_woods_1", "path_dirt_grass");
		AddTile("bg_grass", null, "path_dirt_grass_right");
		AddTile("bg_grass", "bg_temple_1", null);
		AddTile("bg_grass", "bg_temple_2", "path_stone_grass_left");
		AddTile("bg_grass", "bg_woods_2", "path_stone_grass_right");
		AddTile("bg_grass", null, "path_stone_grass_left");
		AddTile("bg_grass", "bg_massive_stone_wall_left", "path_stone_grass");
		AddTile("bg_grass", "bg_massive_stone_wall_2", "path_stone_grass_wooden_bridge");
		AddTile("bg_grass", "bg_massive_stone_wall_right", "path_stone_grass");
		AddTile("bg_grass", "bg_woods_3", "path_stone_grass");
		AddTile("bg_grass", "bg_woods_1", "path_stone_grass");

		// The tower's x must be set before AddTower, which reads it only once: 3 m becomes a
		// container x of 192 px.
		SandstoneSquareTower tower = new SandstoneSquareTower();
		tower.xPositionInMetres = 3;
		AddTower(tower);
		tower = new SandstoneSquareTower();
		tower.xPositionInMetres = 15;
		AddTower(tower);
		AddDecoration("decoration_tree_1", 8.1f, 1.8f);
		AddDecoration("decoration_plant_19", 11.4f, 2.0f);
	}
}
