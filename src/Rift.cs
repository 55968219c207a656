/**
 * Rift
 *
 * Attacks by spawning Floating Skull enemies.
 */
public class Rift : Unit
{
	/// <summary>
	/// Only attacking and dying sequences are built, because the moving animator is set to null.
	/// The dying sequence ends on a "blank" frame.
	/// </summary>
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	static Rift ()
	{
		ATTACKING_ANIMATION = new FSpriteAnimation ();
		ATTACKING_ANIMATION.AddFrame ("bh_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_11", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bh_12", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation ();
		DYING_ANIMATION.AddFrame ("bh_dying_1", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_2", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_3", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_4", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_5", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_6", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_7", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_8", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_9", 0.1f);
		DYING_ANIMATION.AddFrame ("bh_dying_10", 0.1f);
		DYING_ANIMATION.AddFrame ("blank", 0.1f);
	}

	/// <summary>
	/// The countdown starts equal to the interval, so the first skull appears after 5 s spent in
	/// STANDING.
	/// </summary>
	protected float _spawnInterval = 5f;
	protected float _spawnCountdown = 5f;
	/// <summary>
	/// A preview sprite that fades in ahead of each spawn. It is removed and set to null when the
	/// state changes to DYING.
	/// </summary>
	protected FSprite _spawningSkullSprite;

	public Rift (Battlefield battlefield) : base (battlefield)
	{
	}

	protected override void Init ()
	{
		// Default settings
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		// Init sets no damage, range or speed, and SelectTarget never picks a target, so skulls
		// are this unit's only output.
		maxHealth = 800;
		health = 800;
		path = 0;
		isKnockbackable = false;
		isFearable = false;
		bloodType = UnitBloodType.MAGIC;
		isAbleToHaveEmbeddedProjectiles = false;
		defaultState = UnitState.STANDING;
	}

	protected override void BuildContainer ()
	{
		base.BuildContainer ();

		// Animations
		_movingAnimator = null;
		// Built without the second argument that the dying animator gets. It is made current below
		// because Update drives _currentAnimator while STANDING, which is the default state.
		_attackingAnimator = new FSpriteAnimator (ATTACKING_ANIMATION);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator (DYING_ANIMATION, 1);
		_currentAnimator = _attackingAnimator;

		// Main sprite
		_mainSprite = UIConstants.BattlefieldSprite (_attackingAnimator.GetCurrentFrame ());
		_mainSprite.scale = 1.5f;
		_mainSprite.y = 12;
		_unitLayer.AddChild (_mainSprite);

		// UI
		_healthBarContainer.y += 15;

		// Skull spawning effect
		_spawningSkullSprite = UIConstants.BattlefieldSprite ("floating_skull_spawning_w");
		// Hidden at first. Update raises its alpha only during the second half of each countdown.
		_spawningSkullSprite.alpha = 0f;
		_spawningSkullSprite.y = 10;
		_unitLayer.AddChild (_spawningSkullSprite);

		// Setup animations
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override UnitState state {
		set {
			// Can only set new states
			if (_state != value) {
				_state = value;

				// Dying: remove the skull spawning effect
				if (_state == UnitState.DYING) {
					_battlefield.UnitDied (this);
					_spawningSkullSprite.RemoveFromContainer ();
					_spawningSkullSprite = null;
				}

				// Rifts don't corpse. Instant decomposing!
				if (_state == UnitState.DECOMPOSING) {
					_decomposingCountdown = 0f;
				}

				// Setup new animations
				SetUpAnimationForNewState (_state);
			}
		}
	}

	/**
	 * Override: cannot select target
	 * Returns: false
	 */
	public override bool SelectTarget ()
	{
		// No target
		return false;
	}

	public override float Update (float seconds)
	{
		// The base update runs first and returns the time left for this unit. All Rift logic below
		// uses that amount rather than the raw seconds.
		float seconds_left = base.Update (seconds);

		// Active state
		if (_state == UnitState.STANDING) {
			// Update animator
			_currentAnimator.Update (seconds_left);

			// Countdown to spawn
			_spawnCountdown -= seconds_left;
			// At most one skull spawns per update. Adding the interval instead of resetting keeps
			// any overshoot: a countdown of 0.05 with a 0.1 s step reaches −0.05, so the next
			// countdown is 4.95.
			if (_spawnCountdown <= 0f) {
				// Spawn a skull
				FloatingSkull infiltrator = new FloatingSkull (_battlefield);
				// The skull starts at the Rift's own x position and is handed to the battlefield
				// to update from then on.
				infiltrator.SetInitialPositionInMetres (positionInMetres.x);
				_battlefield.AddUnit (infiltrator);

				// Restart countdown timer
				_spawnCountdown += _spawnInterval;
			}

			// Skull spawning effect
			float ratio = 1f - _spawnCountdown / _spawnInterval;
			// The ratio rises from 0 to 1 over each interval. The sprite stays hidden for the
			// first half, and after that alpha = (ratio − 0.5) × 2. For example, with a 5 s
			// interval and 1 s left, the ratio is 0.8 and the alpha is 0.6.
			if (ratio < 0.5f) {
				_spawningSkullSprite.alpha = 0f;
			} else {
				_spawningSkullSprite.alpha = (ratio - 0.5f) * 2;
			}
		}

		return seconds_left;
	}

	/**
	 * Spawn interval
	 *
	 * Seconds between spawning a skull.
	 */
	public float spawnInterval {
		get { return _spawnInterval; }
		set {
			_spawnInterval = value;
			// Setting the interval also restarts the countdown, so a new value puts off the next
			// skull by a full interval.
			_spawnCountdown = value;
		}
	}
}
