/// <summary>
/// Runs a special Vampire level with no creep waves. The hero is made controllable, and an overlay
/// button toggles between halting and advancing. The player wins by reaching 0.5 m from the right
/// edge, which is also where the camera goes on a win. Start and Stop control an ambient bat track.
/// </summary>
public class WoodsLevel : Level {

	public const string ID = "Woods";
	public const string NAME = "The Woods";

	protected float _winX;

	public WoodsLevel() {
		id = ID;
		name = NAME;
		reputationValue = 740;
		startingGold = 10;
		villain = Units.VILLAIN_VAMPIRE;

		intro = "levels/woods";

		battlefield = new WoodsBattlefield();
		// This reads the width of the battlefield created on the line before.
		_winX = battlefield.widthInMetres - 0.5f;

		// Special Level, so defaults for this
		creepWaveSequence = null;
		creepWaveSequenceTracker = null;

		_overlayContainer = new FContainer();
		
		Button pauseButton = new ChangeElementButton("button_play_pause", "button_play_pause_pressed");
		pauseButton.x = -240f;
		pauseButton.y = -140f + 28f;
		pauseButton.SignalRelease += HandleSignalRelease;
		_overlayContainer.AddChild(pauseButton);
	}

	protected void HandleSignalRelease(Button button) {
		if (!battlefield.heroUnit.isDead) {
			// The toggle depends on the hero's default state. A dead hero, or a default state
			// other than MOVING or STANDING, leaves the press with no effect.
			if (battlefield.heroUnit.defaultState == UnitState.MOVING) {
				battlefield.heroUnit.Halt();
			}
			else if (battlefield.heroUnit.defaultState == UnitState.STANDING) {
				battlefield.heroUnit.Advance();
			}
		}
	}

	public override void Start() {
		base.Start();
		// Without this the hero would not respond to the pause button's halt and advance commands.
		battlefield.heroUnit.isControllable = true;
		
		UndeadInvasionBehaviour.INSTANCE.StartMusic("sounds/bats", 0.4f);
	}

	public override void Stop() {
		UndeadInvasionBehaviour.INSTANCE.StopMusic();
	}

	public override bool IsPlayerVictorious() {
		return battlefield.heroUnit.positionInMetres.x >= _winX;
	}

	public override float GetWinScrollX() {
		return _winX;
	}

}
