/// <summary>
/// Sets up a fixed level against the Black Knight with a reputation value of 50 and 10 starting
/// gold. Its wave sequence starts at difficulty 16 and allows wave ids 0, 3 and 1. The standard
/// tracker is built over that sequence only after the waves have been allowed.
/// </summary>
public class MountainStrongholdLevel : Level {

	public const string ID = "Mountain_Stronghold";
	public const string NAME = "Mountain Stronghold";

	public MountainStrongholdLevel() {
		id = ID;
		name = NAME;
		reputationValue = 50;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_KNIGHT;

		intro = "levels/mountain_stronghold";

		battlefield = new MountainStrongholdBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 16);
		cws.AllowWave(0);
		cws.AllowWave(3);
		cws.AllowWave(1);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
