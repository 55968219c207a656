/// <summary>
/// Sets up a fixed level against the Necromancer with a reputation value of 160 and a starting
/// difficulty of 11. It allows wave ids 6, 4 and 5, each with an extra float argument of 5, 25 and
/// 15. A standard tracker is built over the finished sequence.
/// </summary>
public class NecropolisLevel : Level {

	public const string ID = "The_Necropolis";
	public const string NAME = "The Necropolis";

	public NecropolisLevel() {
		id = ID;
		name = NAME;
		reputationValue = 160;
		startingGold = 10;
		villain = Units.VILLAIN_NECROMANCER;

		intro = "levels/necropolis";

		battlefield = new NecropolisBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 11);
		cws.AllowWave(6, 5f);
		cws.AllowWave(4, 25f);
		cws.AllowWave(5, 15f);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
