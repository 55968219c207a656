/// <summary>
/// Sets up Heart of Darkness: pirate captain ghost villain, 10 starting gold, reputation value 290,
/// and a creep wave sequence on its battlefield allowing waves 8, 1, 2 and 5, in that call order,
/// with the tracker made after them.
/// </summary>
public class HeartOfDarknessLevel : Level {

	public const string ID = "Heart_Of_Darkness";
	public const string NAME = "Heart of Darkness";

	public HeartOfDarknessLevel() {
		id = ID;
		name = NAME;
		reputationValue = 290;
		startingGold = 10;
		villain = Units.VILLAIN_PIRATE_CAPTAIN_GHOST;

		intro = "levels/heart_of_darkness";

		battlefield = new HeartOfDarknessBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 26);
		cws.AllowWave(8);
		cws.AllowWave(1);
		cws.AllowWave(2);
		cws.AllowWave(5);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
