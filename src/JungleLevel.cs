/// <summary>
/// Jungle level: a pirate captain ghost villain, 10 starting gold, and a creep sequence built with
/// 29, allowing waves 8, 0, 1 and 2 before the tracker wraps it.
/// </summary>
public class JungleLevel : Level
{
	public const string ID = "Welcome_to_the_Jungle";
	public const string NAME = "Welcome to the Jungle";
	
	public JungleLevel()
	{
		id = ID;
		name = NAME;
		reputationValue = 260;
		startingGold = 10;
		
		villain = Units.VILLAIN_PIRATE_CAPTAIN_GHOST;

		intro = "levels/jungle";

		battlefield = new JungleBattlefield();
		
		DefaultCreepWaveSequence waveSequence = new DefaultCreepWaveSequence(battlefield, 29);
		
		waveSequence.AllowWave(8);
		waveSequence.AllowWave(0);
		waveSequence.AllowWave(1);
		waveSequence.AllowWave(2);
		
		this.creepWaveSequence = waveSequence;
		
		creepWaveSequenceTracker = new CreepWaveSequenceTracker(creepWaveSequence);
	}
	
}
