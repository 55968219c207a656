/*
 * Holds the shared setup and per-frame flow of a level. Subclasses fill the fields in their
 * constructors and may override Start, Update, the win and lose checks, and the scroll targets.
 * Start puts the villain, a hero and the starting gold onto the battlefield. Update then moves
 * released creeps from the wave tracker onto the battlefield before updating it. Victory and
 * defeat default to two LevelCompleteCondition objects.
 */
using System.Collections.Generic;

public class Level 
{
    /// <summary>
    /// These are static, so every level that keeps the defaults shares the same two condition
    /// instances.
    /// </summary>
    public static LevelCompleteCondition DEFAULT_VICTORY_CONDITION = new VillainDeadLevelCompleteCondition();
    public static LevelCompleteCondition DEFAULT_DEFEAT_CONDITION = new HeroDeadLevelCompleteCondition();

	protected const string DEFAULT_WIN_MESSAGE = "You drove back the undead!";
	protected const string DEFAULT_LOSE_MESSAGE = "Your troops carry you back\nand dress your wounds...";
	
	protected string _id;
	protected string _name;
	protected Battlefield _battlefield;
	protected FContainer _overlayContainer;
	
	protected int _startingGold = 0;
	protected int _reputationValue = 0;
	
	protected CreepWaveSequence _creepWaveSequence;
	protected CreepWaveSequenceTracker _creepWaveSequenceTracker;
	/// <summary>
	/// A scratch list reused on every Update: the tracker fills it and Update empties it.
	/// </summary>
	protected List<Unit> _creepReleaseList = new List<Unit>();
	
	/// <summary>
	/// Start treats Units.HERO_NONE as a request for the saved hero.
	/// </summary>
	protected int _hero = Units.HERO_NONE;
	protected int _villain;
	
	protected List<int> _actionBar;
	protected List<int> _actionBarLevels;
	
	protected string _intro;
	protected string _winMessage = DEFAULT_WIN_MESSAGE;
	protected string _loseMessage = DEFAULT_LOSE_MESSAGE;
	
	protected LevelCompleteCondition _playerVictoryCondition = DEFAULT_VICTORY_CONDITION;
	protected LevelCompleteCondition _playerDefeatCondition = DEFAULT_DEFEAT_CONDITION;

    public Level()
	{
	}

	public string id
	{
		get{return _id;}
		set{_id = value;}
	}

	public string name
	{
		get{return _name;}
		set{_name = value;}
	}

	public Battlefield battlefield
	{
		get{return _battlefield;}
		set{_battlefield = value;}
	}

	public int startingGold
	{
		get{return _startingGold;}
		set{_startingGold = value;}
	}
	
	public int reputationValue
	{
		get{return _reputationValue;}
		set{_reputationValue = value;}
	}
	
	public LevelCompleteCondition playerVictoryCondition
	{
		get{return _playerVictoryCondition;}
		set{_playerVictoryCondition = value;}
	}

	public LevelCompleteCondition playerDefeatCondition
	{
		get{return _playerDefeatCondition;}
		set{_playerDefeatCondition = value;}
	}

	virtual public void Start()
	{
		if(villain != Units.VILLAIN_NONE)
		{
			battlefield.villainUnit = Units.CreateUnit(villain, battlefield);
		}
		
		Unit hero = null;
		
		if(_hero == Units.HERO_NONE)
		{
			// Maps the saved hero choice to a unit type. The saved traits and reputation level are
			// then applied to that unit.
			switch(UndeadInvasionBehaviour.INSTANCE.saveGame.hero)
			{
			case SaveGame.HERO_WARLORD:
				hero = Units.CreateUnit(Units.HERO_WARLORD, battlefield);
				break;
				
			case SaveGame.HERO_SHIELDMAIDEN:
				hero = Units.CreateUnit(Units.HERO_SHIELDMAIDEN, battlefield);
				break;
				
			case SaveGame.HERO_CHAPLAIN:
				hero = Units.CreateUnit(Units.HERO_CHAPLAIN, battlefield);
				break;
				
			case SaveGame.HERO_OUTLAW:
				hero = Units.CreateUnit(Units.HERO_OUTLAW, battlefield);
				break;
			}

			List<int> heroTraitList = UndeadInvasionBehaviour.INSTANCE.saveGame.GetTraitList();
			for(int i=0; i<heroTraitList.Count; i++)
			{
				// Each trait is added to the hero, then given the hero as its owner, in saved
				// order.
				Trait trait = Traits.GetTrait(heroTraitList[i]);
				hero.AddTrait(trait);
				trait.owner = hero;
			}
			
			hero.Promote(UndeadInvasionBehaviour.INSTANCE.saveGame.reputationLevel);
		}
		else
		{
			hero = Units.CreateUnit(_hero, battlefield);
		}
		
		battlefield.heroUnit = hero;
		// Gold is set from startingGold here, so each call to Start resets it.
		battlefield.gold = startingGold;
	}

	virtual public void Update(float seconds)
	{
		if(_creepWaveSequenceTracker != null)
		{
			// Creeps are added before battlefield.Update, so they are simulated in the same frame.
			// Clearing the list afterwards keeps a creep from being added twice on the next frame.
			_creepWaveSequenceTracker.Update(seconds, _creepReleaseList);

			for(int i=0; i<_creepReleaseList.Count; i++)
			{
				battlefield.AddUnit(_creepReleaseList[i]);
			}

			_creepReleaseList.Clear();
		}
		
		battlefield.Update(seconds);
	}

	virtual public void Stop()
	{
	}

	public CreepWaveSequence creepWaveSequence
	{
		get{return _creepWaveSequence;}
		set{_creepWaveSequence = value;}
	}
	
	public CreepWaveSequenceTracker creepWaveSequenceTracker
	{
		get{return _creepWaveSequenceTracker;}
		set{_creepWaveSequenceTracker = value;}
	}

	public int hero
	{
		get{return _hero;}
		set{_hero = value;}
	}

	public int villain
	{
		get{return _villain;}
		set{_villain = value;}
	}
	
	public List<int> actionBar
	{
		get{return _actionBar;}
		set{_actionBar = value;}
	}
	
	public List<int> actionBarLevels
	{
		get{return _actionBarLevels;}
		set{_actionBarLevels = value;}
	}

	public string intro
	{
		get{return _intro;}
		set{_intro = value;}
	}

	/// <summary>
	/// Both checks hand this level to the condition objects. Assigning playerVictoryCondition or
	/// playerDefeatCondition therefore changes the result without an override.
	/// </summary>
	virtual public bool IsPlayerDefeated()
	{
		return _playerDefeatCondition.isLevelComplete(this);
	}
	
	virtual public bool IsPlayerVictorious()
	{
		return _playerVictoryCondition.isLevelComplete(this);
	}
	
	virtual public string winMessage
	{
		get{return _winMessage;}
		set{_winMessage = value;}
	}
	
	virtual public string loseMessage
	{
		get{return _loseMessage;}
		set{_loseMessage = value;}
	}
	
	/// <summary>
	/// On defeat, the view scrolls to the hero's x position. MissionLevel overrides this because it
	/// has a second way to lose.
	/// </summary>
	virtual public float GetLoseScrollX()
	{
		return battlefield.heroUnit.positionInMetres.x;
	}
	
	/// <summary>
	/// Returns -1 when the level has no villain, since there is no villain position to scroll to.
	/// </summary>
	virtual public float GetWinScrollX()
	{
		if(villain != Units.VILLAIN_NONE)
		{
			return battlefield.villainUnit.positionInMetres.x;
		}
		return -1.0f;
	}
	
	public FContainer overlayContainer
	{
		get{return _overlayContainer;}
	}

}
