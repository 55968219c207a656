/// <summary>
/// Sets up The Crypt with 200 reputation and 10 gold. Waves start at difficulty 18 and rise by one
/// per wave, and wave types 4, 5 and 6 each come a third of the time.
/// </summary>
public class CryptLevel : Level {

	public const string ID = "The_Crypt";
	public const string NAME = "The Crypt";

	public CryptLevel() {
		id = ID;
		name = NAME;
		reputationValue = 200;
		startingGold = 10;
		villain = Units.VILLAIN_SKELETON_ARCHER;

		intro = "levels/crypt";

		battlefield = new CryptBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 18);
		cws.AllowWave(4);
		cws.AllowWave(5);
		cws.AllowWave(6);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

}
