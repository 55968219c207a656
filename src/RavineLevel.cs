/// <summary>
/// Sets up a Black Knight level with a reputation value of 40 and a starting difficulty of 12. It
/// allows wave ids 0, 1, 3 and then 1 again, so AllowWave receives id 1 twice. A standard tracker
/// is built over the finished sequence.
/// </summary>
public class RavineLevel : Level {

	public const string ID = "Ravine";
	public const string NAME = "Ravine";

	public RavineLevel() {
		id = ID;
		name = NAME;
		reputationValue = 40;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_KNIGHT;

		intro = "levels/ravine";

		battlefield = new RavineBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 12);
		cws.AllowWave(0);
		cws.AllowWave(1);
		cws.AllowWave(3);
		cws.AllowWave(1);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
