/// <summary>
/// Sets up a fixed level against the Black Knight with a reputation value of 20 and 10 starting
/// gold. Its wave sequence starts at difficulty 2 and allows only wave ids 0 and 3. A standard
/// tracker is built over the finished sequence.
/// </summary>
public class MountainVillageLevel : Level {

	public const string ID = "Mountain_Village";
	public const string NAME = "Mountain Village";

	public MountainVillageLevel() {
		id = ID;
		name = NAME;
		reputationValue = 20;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_KNIGHT;

		intro = "levels/mountain_village";

		battlefield = new MountainVillageBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 2);
		cws.AllowWave(0);
		cws.AllowWave(3);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
