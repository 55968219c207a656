/// <summary>
/// Runs a Black Knight level where an allied unit, Ragnar, must also survive. Start places Ragnar
/// at 7 m with undead just past him. The defeat check, the lose message and the lose camera
/// position all depend on Ragnar. These members read the Ragnar unit, which is created only in
/// Start, so they need Start to have run first.
/// </summary>
public class RagnarsStandLevel : Level {

	protected const string RAGNAR_DEAD_MESSAGE = "Ragnar was overwhelmed by the undead horde...";
	public const string ID = "Ragnars_Stand";
	public const string NAME = "Ragnar's Stand";

	protected Unit _ragnar;

	public RagnarsStandLevel() {
		id = ID;
		name = NAME;
		reputationValue = 30;
		startingGold = 10;
		villain = Units.VILLAIN_BLACK_KNIGHT;

		intro = "levels/ragnars_stand";

		battlefield = new RagnarsStandBattlefield();

		DefaultCreepWaveSequence cws = new DefaultCreepWaveSequence(battlefield, 8);
		cws.AllowWave(0);
		cws.AllowWave(3);
		this.creepWaveSequence = cws;
		this.creepWaveSequenceTracker = new CreepWaveSequenceTracker(this.creepWaveSequence);
	}

	public override void Start() {
		base.Start();

		_ragnar = new Ragnar(battlefield);
		_ragnar.defaultState = UnitState.STANDING;
		_ragnar.state = UnitState.STANDING;
		// Ragnar stands at 7 m, a skeleton promoted twice stands at 8 m, and the zombies follow
		// behind them.
		_ragnar.SetInitialPositionInMetres(7f);
		battlefield.AddUnit(_ragnar);

		Skeleton skeleton = new Skeleton(battlefield);
		skeleton.Promote(2);
		skeleton.SetPositionInMetres(8f);
		battlefield.AddUnit(skeleton);

		for (int i = 0; i < 3; i++) {
			Zombie zombie = new Zombie(battlefield);
			zombie.Promote(1);
			// With i running from 0 to 2, the three promoted zombies are placed at 10, 12 and 14
			// metres.
			zombie.SetInitialPositionInMetres(10f + i * 2f);
			battlefield.AddUnit(zombie);
		}
	}

	public override bool IsPlayerDefeated() {
		// The player loses if either the hero or Ragnar dies.
		return battlefield.heroUnit.isDead || _ragnar.isDead;
	}

	public override string loseMessage {
		get {
			// Ragnar's message wins over the default lose message even when the hero has also
			// died.
			if (_ragnar.isDead) {
				return RAGNAR_DEAD_MESSAGE;
			}
			return _loseMessage;
		}
	}

	public override float GetLoseScrollX() {
		// When both units are dead, the camera goes to the hero's position, because the hero is
		// checked first.
		if (battlefield.heroUnit.isDead) {
			return battlefield.heroUnit.positionInMetres.x;
		}
		return _ragnar.positionInMetres.x;
	}

}
