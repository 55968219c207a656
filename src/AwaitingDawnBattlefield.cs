/*
 * Builds a 24-metre night battlefield of twelve two-metre tiles with an inn at the left, one fort
 * tower, three bat spawn tappables, night trees, a torch and a dawn sky. The sky effect comes from
 * two GoKit tweens started here, which run on GoKit's own clock rather than through
 * Battlefield.Update.
 */
using UnityEngine;

public class AwaitingDawnBattlefield : Battlefield {
	public AwaitingDawnBattlefield() : base() {
		AddTile("bg_dirty_grass_night", "inn_1", null);
		AddTile("bg_dirty_grass_night", "inn_2", null);
		AddTile("bg_dirty_grass_night", "inn_3", null);
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_left_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		AddTile("bg_dirty_grass_night", null, "path_stone_grass_night");
		
		FortWallTowerNight tower = new FortWallTowerNight();
		tower.xPositionInMetres = 7.5f;
		AddTower(tower);
		
		// The first spawner keeps its default interval, promotion and rank; only the second and
		// the vampire spawner override them.
		BatSpawnTappable bsp = new BatSpawnTappable(this);
		bsp.SetPositionInMetres(16, 2.5f);
		AddTappable(bsp);
		bsp = new BatSpawnTappable(this);
		bsp.SetPositionInMetres(20, 2.5f);
		bsp.spawnInterval = 10;
		bsp.promoteEvery = 10;
		bsp.maxRank = 5;
		AddTappable(bsp);
		BatVampireSpawnTappable bvsp = new BatVampireSpawnTappable(this);
		bvsp.SetPositionInMetres(18, 2.5f);
		bvsp.spawnInterval = 8;
		bvsp.promoteEvery = 12;
		bvsp.maxRank = 5;
		AddTappable(bvsp);
		
		AddDecoration("decoration_tree_4_night", 11.8f, 0.2f);
		AddDecoration("decoration_tree_3_night", 10.7f, 0.6f);
		
		AddDecoration("decoration_tree_2_night", 11.7f, 1.6f);
		AddDecoration("decoration_tree_2_night", 12.1f, 0.3f);
		AddDecoration("decoration_tree_3_night", 12.9f, 1.2f);
		
		AddDecoration("decoration_tree_4_night", 14.1f, 0.2f);
		AddDecoration("decoration_tree_3_night", 15f, 0.3f);
		AddDecoration("decoration_tree_4_night", 14.7f, 1.3f);
		
		AddDecoration("decoration_tree_2_night", 16f, 1.5f);
		AddDecoration("decoration_tree_2_night", 16.8f, 0.2f);
		AddDecoration("decoration_tree_4_night", 17.6f, 0.4f);
		
		// Negative y is allowed: -0.2 gives a pixel y of (2.5 + 0.2) * 64 = 172.8.
		AddDecoration("decoration_tree_3_night", 18.8f, -0.2f);
		AddDecoration("decoration_tree_4_night", 19.4f, 1.3f);
		
		AddDecoration("decoration_tree_3_night", 20.9f, -0.1f);
		AddDecoration("decoration_tree_4_night", 20.6f, 1.3f);
		
		AddDecoration("decoration_tree_2_night", 22.2f, 0.7f);
		AddDecoration("decoration_tree_3_night", 23.1f, -0.1f);
		AddDecoration("decoration_tree_2_night", 23.9f, 1.1f);
		
		Decoration torch = Decorations.GetTorchNight();
		AddDecoration(torch, 4.5f, 1.6f);
		
		// Sky and glow share one position. The glow is added second so it draws over the sky, and
		// it starts at alpha 0 so only the sky shows at first.
		FSpriteDecoration sky = new FSpriteDecoration("dawn_sky", this);
		AddDecoration(sky, 5.8f, 0.45f);
		FSpriteDecoration glow = new FSpriteDecoration("dawn_glow", this);
		glow.sprite.alpha = 0;
		AddDecoration(glow, 5.8f, 0.45f);
		
		GoTweenConfig colorTweenConfig = new GoTweenConfig();
		colorTweenConfig.colorProp("color", Color.red);
		// Shifts the sky sprite's colour towards red over 240 seconds.
		Go.to(sky.sprite, 240, colorTweenConfig);
		GoTweenConfig alphaTweenConfig = new GoTweenConfig();
		alphaTweenConfig.colorProp("color", Color.yellow);
		alphaTweenConfig.floatProp("alpha", 1);
		// Over the same 240 seconds the glow turns yellow and fades in to alpha 1, so both effects
		// end together.
		Go.to(glow.sprite, 240, alphaTweenConfig);
	}
}
