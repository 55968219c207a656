/// <summary>
/// Sets up Dark Castle with 70 reputation and 10 gold. Waves start at difficulty 18, and types 0,
/// 3, 1, 2 and 4 each come a fifth of the time, the order of the calls not mattering.
/// </summary>
public class DarkCastleLevel : Level {

	public const string ID = "Dark_Castle";
	public const string NAME = "Dark Castle";

	public DarkCastleLevel() {
		id = ID;
		name = NAME;
		reputationValue = 70;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_KNIGHT;

		intro = "levels/dark_castle";

		battlefield = new DarkCastleBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 18);
		cws.AllowWave(0);
		cws.AllowWave(3);
		cws.AllowWave(1);
		cws.AllowWave(2);
		cws.AllowWave(4);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
