/// <summary>
/// Sets up Her Majesty: black mage villain, 10 starting gold, reputation value 530, and a creep
/// wave sequence on its battlefield allowing waves 0, 2, 4 and 10, with the tracker made once those
/// are allowed.
/// </summary>
public class HerMajestyLevel : Level {

	public const string ID = "Her_Majesty";
	public const string NAME = "Her Majesty";

	public HerMajestyLevel() {
		id = ID;
		name = NAME;
		reputationValue = 530;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_MAGE;

		intro = "levels/her_majesty";

		battlefield = new HerMajestyBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 44);
		cws.AllowWave(0);
		cws.AllowWave(2);
		cws.AllowWave(4);
		cws.AllowWave(10);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
