/// <summary>
/// Sets up The Catacombs with 380 reputation and 10 gold. Waves start at difficulty 33 and rise by
/// one per wave, and types 3, 4, 6 and 9 each have threshold 0, so any of them can come from the
/// first wave.
/// </summary>
public class CatacombsLevel : Level {

	public const string ID = "The_Catacombs";
	public const string NAME = "The Catacombs";

	public CatacombsLevel() {
		id = ID;
		name = NAME;
		reputationValue = 380;
		startingGold = 10;
		villain = Units.VILLAIN_GIANT_SKELETON_SWORDSMAN;

		intro = "levels/catacombs";

		battlefield = new CatacombsBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 33);
		cws.AllowWave(3);
		cws.AllowWave(4);
		cws.AllowWave(6);
		cws.AllowWave(9);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
