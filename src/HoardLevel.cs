/// <summary>
/// Sets up The Hoard: pirate captain ghost villain, 10 starting gold, reputation value 350, and a
/// creep wave sequence on its battlefield allowing waves 7, 4, 6 and 8, with the tracker made once
/// those are allowed.
/// </summary>
public class HoardLevel : Level {

	public const string ID = "The_Hoard";
	public const string NAME = "The Hoard";

	public HoardLevel() {
		id = ID;
		name = NAME;
		reputationValue = 350;
		startingGold = 10;
		villain = Units.VILLAIN_PIRATE_CAPTAIN_GHOST;

		intro = "levels/hoard";

		battlefield = new HoardBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 30);
		cws.AllowWave(7);
		cws.AllowWave(4);
		cws.AllowWave(6);
		cws.AllowWave(8);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
