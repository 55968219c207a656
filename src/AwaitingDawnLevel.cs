public class AwaitingDawnLevel : Level {

	public const string ID = "Awaiting_Dawn";
	public const string NAME = "Awaiting Dawn";

	public AwaitingDawnLevel() {
		id = ID;
		name = NAME;
		reputationValue = 790;
		startingGold = 10;
		villain = Units.VILLAIN_VAMPIRE;

		intro = "levels/awaiting_dawn";

		battlefield = new AwaitingDawnBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 42);
		cws.AllowWave(0);
		cws.AllowWave(2);
		cws.AllowWave(9);
		cws.AllowWave(11);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
