/// <summary>
/// Sets up a Necromancer level with a reputation value of 80 and a starting difficulty of 10. It
/// allows wave ids 3, 4 and 5. A standard tracker is built over the finished sequence.
/// </summary>
public class SandSeaLevel : Level {

	public const string ID = "The_Sand_Sea";
	public const string NAME = "The Sand Sea";

	public SandSeaLevel() {
		id = ID;
		name = NAME;
		reputationValue = 80;
		startingGold = 10;
		villain = Units.VILLAIN_NECROMANCER;

		intro = "levels/sand_sea";

		battlefield = new SandSeaBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 10);
		cws.AllowWave(3);
		cws.AllowWave(4);
		cws.AllowWave(5);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
