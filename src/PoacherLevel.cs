/// <summary>
/// Sets up a fixed Vampire level with a reputation value of 840. Its wave sequence starts at
/// difficulty 44 and allows wave ids 5, 4, 2 and 1. A standard tracker is built over the finished
/// sequence.
/// </summary>
public class PoacherLevel : Level {

	public const string ID = "The_Poacher";
	public const string NAME = "The Poacher";

	protected Monk _monk;

	public PoacherLevel() {
		id = ID;
		name = NAME;
		reputationValue = 840;
		startingGold = 10;
		villain = Units.VILLAIN_VAMPIRE;

		intro = "levels/poacher";

		battlefield = new PoacherBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 44);
		cws.AllowWave(5);
		cws.AllowWave(4);
		cws.AllowWave(2);
		cws.AllowWave(1);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
