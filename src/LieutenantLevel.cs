/// <summary>
/// Lieutenant level: a pirate captain ghost villain, 10 gold, and waves 4, 5 and 7 allowed. Start
/// must call base.Start first, since that creates the villain, and then moves the villain to 1.9
/// metres from the battlefield's right edge.
/// </summary>
public class LieutenantLevel : Level
{
	public const string ID = "The_Lieutenant";
	public const string NAME = "The Lieutenant";
	
	public LieutenantLevel()
	{
		id = ID;
		name = NAME;
		reputationValue = 180;
		startingGold = 10;
		
		villain = Units.VILLAIN_PIRATE_CAPTAIN_GHOST;

		intro = "levels/lieutenant";

		battlefield = new LieutenantBattlefield();
		
		DefaultCreepWaveSequence waveSequence = new DefaultCreepWaveSequence(battlefield, 15);
		
		waveSequence.AllowWave(4);
		waveSequence.AllowWave(5);
		waveSequence.AllowWave(7);
		
		this.creepWaveSequence = waveSequence;
		
		creepWaveSequenceTracker = new CreepWaveSequenceTracker(creepWaveSequence);
	}
	
	override public void Start()
	{
		base.Start();
		battlefield.villainUnit.SetInitialPositionInMetres(battlefield.widthInMetres - 1.9f);
	}
	
}
