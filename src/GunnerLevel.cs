/// <summary>
/// Sets up The Gunner: black mage villain, 10 starting gold, reputation value 490, and a creep wave
/// sequence on its battlefield allowing waves 0, 4, 5 and 10, with the tracker made once those are
/// allowed.
/// </summary>
public class GunnerLevel : Level {

	public const string ID = "The_Gunner";
	public const string NAME = "The Gunner";

	public GunnerLevel() {
		id = ID;
		name = NAME;
		reputationValue = 490;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_MAGE;

		intro = "levels/gunner";

		battlefield = new GunnerBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 40);
		cws.AllowWave(0);
		cws.AllowWave(4);
		cws.AllowWave(5);
		cws.AllowWave(10);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
