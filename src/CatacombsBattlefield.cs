/// <summary>
/// Builds a 24-metre cave battlefield of twelve two-metre tiles, three red spider lairs, two dias
/// towers and floor decorations. The lairs further right have shorter spawn intervals, 7, 6 and
/// then 5, and each is constructed with this battlefield.
/// </summary>
public class CatacombsBattlefield : Battlefield {
	public CatacombsBattlefield() : base() {
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		AddTile("bg_cave_floor", "bg_cave_wall_spiders", null);
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		AddTile("bg_cave_floor", "bg_cave_wall_2", null);
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		AddTile("bg_cave_floor", "bg_cave_wall_spiders", null);
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		AddTile("bg_cave_floor", "bg_cave_wall_2", null);
		AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		
		RedSpiderLairTappable smsp = new RedSpiderLairTappable(this);
		// The position is set before AddTappable, which converts it once: (3, 1.9) becomes (192,
		// 38.4) px.
		smsp.SetPositionInMetres(3, 1.9f);
		smsp.spawnInterval = 7;
		AddTappable(smsp);
		smsp = new RedSpiderLairTappable(this);
		smsp.SetPositionInMetres(13, 1.8f);
		smsp.spawnInterval = 6;
		AddTappable(smsp);
		smsp = new RedSpiderLairTappable(this);
		smsp.SetPositionInMetres(18.5f, 2);
		smsp.spawnInterval = 5;
		AddTappable(smsp);
		
		DiasTower tower = new DiasTower();
		tower.xPositionInMetres = 7;
		AddTower(tower);
		
		tower = new DiasTower();
		tower.xPositionInMetres = 11;
		AddTower(tower);

		// Pixel y is 0 at y 2.5, so the depression at (4.5, 2.5) sits at (288, 0) px.
		AddDecoration("cave_floor_depression", 4.5f, 2.5f);
		AddDecoration("cave_floor_depression", 20.1f, 2.4f);
		AddDecoration("decoration_cave_pillar_2", 0.9f, 2.1f);
		AddDecoration("cave_floor_slab", 15.4f, 2.3f);
		AddDecoration("decoration_webbed_bones", 8.7f, 2.1f);
	}
}
