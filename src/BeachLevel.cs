/// <summary>
/// Sets up The Beach with 230 reputation and 10 gold. Its waves start at difficulty 24 on the
/// battlefield built just before them, and wave types 7, 4 and 5 each come a third of the time.
/// </summary>
public class BeachLevel : Level {

	public const string ID = "The_Beach";
	public const string NAME = "The Beach";

	public BeachLevel() {
		id = ID;
		name = NAME;
		reputationValue = 230;
		startingGold = 10;
		villain = Units.VILLAIN_PIRATE_CAPTAIN_GHOST;

		intro = "levels/beach";

		battlefield = new BeachBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 24);
		cws.AllowWave(7);
		cws.AllowWave(4);
		cws.AllowWave(5);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
