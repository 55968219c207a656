/// <summary>
/// An escort level. Brother Patrick, a Monk, stands at 8.5 metres near a Berserker at 10, and
/// losing him loses the level. Start places the monk, the berserker, a mummy and two promoted
/// pirate ghosts. The defeat check, the lose message and the lose scroll all look at both the hero
/// and the monk, while victory still uses the default condition.
/// </summary>
public class MissionLevel : Level
{
	protected const string MONK_SAVED_MESSAGE = "You've saved Brother Patrick!";
	protected const string MONK_DEAD_MESSAGE = "Brother Patrick was slain...";
	
	public const string ID = "The_Mission";
	public const string NAME = "The Mission";
	
	protected Monk _monk;
	
	public MissionLevel()
	{
		id = ID;
		name = NAME;
		reputationValue = 320;
		startingGold = 10;
		
		villain = Units.VILLAIN_PIRATE_CAPTAIN_GHOST;

		intro = "levels/mission";

		battlefield = new MissionBattlefield();
		
		DefaultCreepWaveSequence waveSequence = new DefaultCreepWaveSequence(battlefield, 22);
		
		waveSequence.AllowWave(5);
		waveSequence.AllowWave(6);
		waveSequence.AllowWave(4);
		waveSequence.AllowWave(8);
		
		this.creepWaveSequence = waveSequence;
		
		creepWaveSequenceTracker = new CreepWaveSequenceTracker(creepWaveSequence);
		
		winMessage = MONK_SAVED_MESSAGE;
	}
	
	override public void Start()
	{
		base.Start();
		
		_monk = new Monk(battlefield);
		
		_monk.defaultState = UnitState.STANDING;
		_monk.state = UnitState.STANDING;

		_monk.SetInitialPositionInMetres(8.5f);
		
		_monk.maxHealth = 400;
		_monk.damage = 12;
		_monk.healAmount = 12;
		
		// The monk and the berserker share path 1. The pirate ghosts at 23.4 and 23.6 metres take
		// paths 2 and 0.
		_monk.path = 1;
		
		battlefield.AddUnit(_monk);

		Berserker berserker = new Berserker(battlefield);
		berserker.SetInitialPositionInMetres(10);
		berserker.defaultState = UnitState.STANDING;
		berserker.state = UnitState.STANDING;
		
		berserker.path = 1;
		
		berserker.Promote(1);
				
		battlefield.AddUnit(berserker);
		
		Mummy mummy = new Mummy(battlefield);
		// Unlike the other units, the mummy uses SetPositionInMetres and keeps its default state.
		mummy.SetPositionInMetres(12);
		battlefield.AddUnit(mummy);

		PirateGhost pirate = new PirateGhost(battlefield);
		pirate.defaultState = UnitState.STANDING;
		pirate.state = UnitState.STANDING;
		pirate.SetInitialPositionInMetres(23.4f);
		
		pirate.path = 2;
		
		pirate.Promote(2);
		
		battlefield.AddUnit(pirate);

		pirate = new PirateGhost(battlefield);
		pirate.defaultState = UnitState.STANDING;
		pirate.state = UnitState.STANDING;
		pirate.SetInitialPositionInMetres(23.6f);
		pirate.path = 0;

		pirate.Promote(2);
		
		battlefield.AddUnit(pirate);
	}
	
	/// <summary>
	/// Replaces the default hero-dead condition, so either death ends the level.
	/// </summary>
	override public bool IsPlayerDefeated()
	{
		return battlefield.heroUnit.isDead || _monk.isDead;
	}
	
	override public string loseMessage
	{
		get{
			// The monk's death decides the message even when the hero has also died.
			if(_monk.isDead)
			{
				return MONK_DEAD_MESSAGE;
			}
			
			return _loseMessage;
		}
	
		set{_loseMessage = value;}
	}
	
	override public float GetLoseScrollX()
	{
		// The hero is checked first, so if both have died the view scrolls to the hero.
		if(battlefield.heroUnit.isDead)
		{
			return battlefield.heroUnit.positionInMetres.x;
		}
		
		return _monk.positionInMetres.x;
	}
}
