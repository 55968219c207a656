/*
 * Builds a fixed twelve-tile cave with no path except a portal on the last tile. Two spider lairs,
 * a berserk shrine, two DiasTowers and six floor decorations are placed at hand-set metre
 * positions. The lairs and shrine receive this battlefield in their constructors before being
 * registered with AddTappable.
 */
using UnityEngine;

public class RiftBattlefield : Battlefield
{
	public RiftBattlefield() : base()
	{
		this.AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_2", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_3", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_spiders", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_2", null);
		this.AddTile("bg_cave_floor", "bg_cave_wall_1", null);
		// The only tile in this map with a path element.
		this.AddTile("bg_cave_floor", "bg_cave_wall_4", "path_portal");

		//	Spawn some spiders next!
		RedSpiderLairTappable	redSpiderLair = new RedSpiderLairTappable(this);
		redSpiderLair.SetPositionInMetres(5.1f, 1.8f);
		// Each lair gets its own spawn interval: 5 here and 6 for the second one.
		redSpiderLair.spawnInterval = 5.0f; 
		AddTappable(redSpiderLair);

		//	Add a magical Shrine
		BerserkShrineTappable	berserkShrine = new BerserkShrineTappable(this);
		berserkShrine.SetPositionInMetres(7.0f, 2.3f);
		AddTappable(berserkShrine);

		//	Spawn some more spiders for fun!
		redSpiderLair = new RedSpiderLairTappable(this);
		redSpiderLair.SetPositionInMetres(8.8f, 2.2f);
		redSpiderLair.spawnInterval = 6.0f; 
		AddTappable(redSpiderLair);

		// Add some towers
		DiasTower	tower = new DiasTower();
		tower.xPositionInMetres = 3.0f;
		AddTower(tower);
		// A second, separate DiasTower. The two stand at 3 m and 11 m.
		tower = new DiasTower();
		tower.xPositionInMetres = 11.0f;
		AddTower(tower);

		// The decorations are not in x order. Their positions run from 0.6 m to 19.2 m, and the
		// floor slab appears twice.
		this.AddDecoration("decoration_webbed_bones", 13.8f, 2.1f);
		this.AddDecoration("decoration_cave_pillar_1", 19.2f, 2f);
		this.AddDecoration("decoration_cave_pillar_2", 15.1f, 2.1f);
		this.AddDecoration("cave_floor_depression", 12.9f, 2.3f);
		this.AddDecoration("cave_floor_slab", 0.6f, 2.4f);
		this.AddDecoration("cave_floor_slab", 17.4f, 2.4f);
	}	
}
