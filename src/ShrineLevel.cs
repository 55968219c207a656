/// <summary>
/// Sets up a Necromancer level with a reputation value of 120 and a starting difficulty of 8. It
/// allows wave ids 6, 4 and 5 with float arguments 5, 25 and 15, the same as the other Necromancer
/// levels. A standard tracker is built over the finished sequence.
/// </summary>
public class ShrineLevel : Level {

	public const string ID = "The_Shrine";
	public const string NAME = "The Shrine";

	protected Decoration introDecoration;

	public ShrineLevel() {
		id = ID;
		name = NAME;
		reputationValue = 120;
		startingGold = 10;
		villain = Units.VILLAIN_NECROMANCER;

		intro = "levels/shrine";

		battlefield = new ShrineBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 8);
		cws.AllowWave(6, 5f);
		cws.AllowWave(4, 25f);
		cws.AllowWave(5, 15f);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
