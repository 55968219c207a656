/// <summary>
/// Sets up the Ambush level with 610 reputation and 10 gold, and builds the battlefield first
/// because the wave sequence creates its units on it. Waves start at difficulty 47 and rise by one
/// per wave, with types 10, 11, 4 and 5 each picked equally often.
/// </summary>
public class AmbushLevel : Level {

	public const string ID = "Ambush";
	public const string NAME = "Ambush";

	public AmbushLevel() {
		id = ID;
		name = NAME;
		reputationValue = 610;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_MAGE;

		intro = "levels/ambush";

		battlefield = new AmbushBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 47);
		cws.AllowWave(10);
		cws.AllowWave(11);
		cws.AllowWave(4);
		cws.AllowWave(5);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
