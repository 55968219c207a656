/// <summary>
/// Sets up the level whose id is LevelFactory.FIRST_LEVEL_ID: skeleton villain, 10 starting gold,
/// reputation value 10, and a creep wave sequence on its battlefield allowing waves 0 and 3, with
/// its tracker made afterwards.
/// </summary>
public class GraveyardLevel : Level {

	public const string ID = LevelFactory.FIRST_LEVEL_ID;
	public const string NAME = "Graveyard";

	public GraveyardLevel() {
		id = ID;
		name = NAME;
		reputationValue = 10;
		startingGold = 10;
		villain = Units.VILLAIN_SKELETON;

		intro = "levels/graveyard";

		battlefield = new GraveyardBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 1);
		cws.AllowWave(0);
		cws.AllowWave(3);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
