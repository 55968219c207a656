/// <summary>
/// A level with no creep waves, where the player steers the hero. A button toggles the hero between
/// halting and advancing. Start adds a rift near the right edge and moves the villain there.
/// Victory comes when the hero reaches _winX, two metres short of the battlefield width, not when
/// the villain dies.
/// </summary>
public class IntoTheDarkLevel : Level
{
	protected const string WIN_MESSAGE = "The way to the cavern entrance is clear...";
	
	public const string ID = "Into_The_Dark";
	public const string NAME = "Into The Dark";
	
	protected float _winX;
	
	public IntoTheDarkLevel()
	{
		id = ID;
		name = NAME;
		reputationValue = 890;
		startingGold = 10;
		
		villain = Units.VILLAIN_VAMPIRE;

		intro = "levels/into_the_dark";

		battlefield = new IntoTheDarkBattlefield();
		
		_winX = battlefield.widthInMetres - 2;
		
		// With both of these null, Level.Update skips creep releases and only updates the
		// battlefield.
		this.creepWaveSequence = null;
		
		creepWaveSequenceTracker = null;
		
		_winMessage = WIN_MESSAGE;
		
		_overlayContainer = new FContainer();
		
		Button button = new ChangeElementButton("button_play_pause", "button_play_pause_pressed");
		button.x = -240;
		button.y = -112;
		button.SignalRelease += HandleSignalRelease;
		_overlayContainer.AddChild(button);
	}
	
	/// <summary>
	/// Toggles only from MOVING or STANDING. A press is ignored if the hero is dead or in any other
	/// default state.
	/// </summary>
	protected void HandleSignalRelease (Button button)
	{
		if(! battlefield.heroUnit.isDead)
		{
			if(battlefield.heroUnit.defaultState == UnitState.MOVING)
			{
				battlefield.heroUnit.Halt();
			}
			else if(battlefield.heroUnit.defaultState == UnitState.STANDING)
			{
				battlefield.heroUnit.Advance();
			}
		}
	}
	
	override public void Start()
	{
		base.Start();
		
		battlefield.heroUnit.isControllable = true;
		
		Rift rift = new Rift(battlefield);
		rift.SetInitialPositionInMetres(battlefield.widthInMetres - 3);
		// The rift is placed 3 metres from the right edge, one metre short of the win line.
		rift.spawnInterval = 4;
		
		battlefield.AddUnit(rift);
		
		battlefield.villainUnit.SetInitialPositionInMetres(battlefield.widthInMetres - 4);
	}
	
	override public bool IsPlayerVictorious()
	{
		return battlefield.heroUnit.positionInMetres.x >= _winX;
	}
	
	override public float GetWinScrollX()
	{
		return _winX;
	}
	
}
