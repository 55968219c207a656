/// <summary>
/// Builds a 24-metre crypt battlefield of twelve two-metre tiles, stairs first. It adds three ghost
/// paladin tombs 6 m apart, a chest with a gold bonus of 5, two dias towers and six torches, all
/// placed through the base class's Add methods at 64 px per metre.
/// </summary>
public class CryptBattlefield : Battlefield {
	public CryptBattlefield() : base() {
		AddTile("bg_stone_cobbles_dark", "bg_crypt_stairs", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		AddTile("bg_stone_cobbles_dark", "bg_crypt_wall_1", null);
		
		// Declared as the base Tappable type, so only base members such as SetPositionInMetres are
		// used on it.
		Tappable gpt = new GhostPaladinTombTappable(this);
		gpt.SetPositionInMetres(5, 2.4f);
		AddTappable(gpt);
		gpt = new GhostPaladinTombTappable(this);
		gpt.SetPositionInMetres(11, 2.4f);
		AddTappable(gpt);
		gpt = new GhostPaladinTombTappable(this);
		gpt.SetPositionInMetres(17, 2.4f);
		AddTappable(gpt);
		
		FlatLidChestGreyTappable ct = new FlatLidChestGreyTappable(this);
		ct.SetPositionInMetres(1.9f, 1.7f);
		ct.goldBonus = 5;
		AddTappable(ct);
		
		DiasTower tower = new DiasTower();
		tower.xPositionInMetres = 8;
		AddTower(tower);
		
		tower = new DiasTower();
		tower.xPositionInMetres = 14;
		AddTower(tower);
		
		// Torches run every 3 m from 3.5 m to 18.5 m, all at y 2.2, which is pixel y 19.2.
		AddDecoration(Decorations.GetTorch(), 3.5f, 2.2f);
		AddDecoration(Decorations.GetTorch(), 6.5f, 2.2f);
		AddDecoration(Decorations.GetTorch(), 9.5f, 2.2f);
		AddDecoration(Decorations.GetTorch(), 12.5f, 2.2f);
		AddDecoration(Decorations.GetTorch(), 15.5f, 2.2f);
		AddDecoration(Decorations.GetTorch(), 18.5f, 2.2f);
	}
}
