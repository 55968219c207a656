/// <summary>
/// A fireball projectile that starts just below its shooter and flies east for the good side or
/// west for the evil side, with a range limit set past the shooter's maximum attack range. Init
/// copies position, damage, side and path from the shooter; BuildContainer reads the resulting
/// direction to mirror the sprite, so it must run after Init. Each Update moves the projectile
/// through the base class and advances a shared looping sprite animation. On reaching HIT_TARGET it
/// applies damage plus knockback and goes straight to GONE.
/// </summary>
public class FireballProjectile : Projectile {

	//Static assets
	protected static FSpriteAnimation FIREBALL_ANIMATION;

	/// <summary>
	/// Builds the shared animation once for the type: 21 frames at 0.025 s each give a 0.525 s
	/// cycle.
	/// </summary>
	static FireballProjectile() {
		FIREBALL_ANIMATION = new FSpriteAnimation();
		FIREBALL_ANIMATION.AddFrame("fireball_e_0", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_1", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_2", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_3", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_4", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_5", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_6", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_7", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_8", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_9", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_10", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_11", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_12", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_13", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_14", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_15", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_16", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_17", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_18", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_19", 0.025f);
		FIREBALL_ANIMATION.AddFrame("fireball_e_20", 0.025f);
	}

	public FireballProjectile(Battlefield battlefield, Unit shooter) : base(battlefield, shooter) {

	}

	protected override void Init(Unit shooter)  {
		speed = 5.0f;
		_knockbackTime = 0.1f;
		_attackType = UnitAttackType.FIREBALL;

		//Setup
		_positionInMetres.x = shooter.positionInMetres.x;
		_positionInMetres.y = shooter.positionInMetres.y - 0.1f;
		damage = shooter.damage;

		//Allegience, etc.
		side = shooter.side;	
		path = shooter.path;
		if (side == UnitAllegiance.GOOD) {
			direction = UnitDirection.EAST;
			// Example: a shooter at x = 2 with range 3 gives a limit of 5.2. For any other side,
			// direction and rangeLimitX are left unchanged.
			rangeLimitX = _positionInMetres.x + shooter.maximumAttackRange + 0.2f; //Bit of extra for good measure.
		} else if (side == UnitAllegiance.EVIL) {
			direction = UnitDirection.WEST;
			rangeLimitX = _positionInMetres.x - shooter.maximumAttackRange - 0.2f; //Bit of extra for good measure.
		}
		SetState(ProjectileState.JUST_SHOT);
	}

	protected override void BuildContainer() {
		base.BuildContainer();

		//Fireball animation
		_fireballAnimator = new FSpriteAnimator(FIREBALL_ANIMATION);
		_fireballSprite = UIConstants.BattlefieldSprite(_fireballAnimator.GetCurrentFrame());
		if (direction == UnitDirection.WEST) {
			// A negative X scale mirrors the east-facing frames for westward flight.
			_fireballSprite.scaleX = -1.0f;
		}
		_fireballAnimator.target = _fireballSprite;
		_container.AddChild(_fireballSprite);
	}
		
	public override void SetState(ProjectileState state) {
		// Ignoring a repeated state stops a second HIT_TARGET from applying damage twice.
		if (state == _state) {
			return;
		}
		// HIT_TARGET is never stored: the hit is applied and the state moves directly to GONE.
		if (state == ProjectileState.HIT_TARGET) {
			//Minus health from unit.
			HitUnit(_hitUnit);

			//Set Gone, as we don't do anything else.
			base.SetState(ProjectileState.GONE);
		} else {
			base.SetState(state);
		}
	}

	public override void Update(float seconds) {
		base.Update(seconds);
		// Keeps the animation in step with the movement handled by the base class.
		_fireballAnimator.Update(seconds);
	}

	// Properties
	protected float _knockbackTime;
	protected FSpriteAnimator _fireballAnimator;
	protected FSprite _fireballSprite;

	public float knockbackTime {
		get {
			return _knockbackTime;
		} set {
			_knockbackTime = value;
		}
	}

	// Overriden methods
	public override void HitUnit(Unit hitUnit) {
		base.HitUnit(hitUnit);
		// Pushes _hitUnit 5 units along the flight direction's X sign for knockbackTime seconds,
		// which Init sets to 0.1.
		EffectsManager.ApplyKnockbackEffect(_hitUnit, 5.0f * Unit.DIRECTION_DX[(int)direction], knockbackTime);
	}
}
