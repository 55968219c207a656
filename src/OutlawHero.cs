/*
 * Builds the good-side archer hero that starts one metre into the field on HERO_PATH and shoots
 * through its ProjectileUnit base. A public flag switches each new projectile between a plain
 * arrow and a poison arrow. The flag is read when each projectile is created, so changing it
 * affects only later shots. Frame sequences are built once in the static constructor, and the
 * attack animator runs at a speed factor of 2. The unit is marked as not controllable and not
 * knockbackable.
 */
using System;

public class OutlawHero : ProjectileUnit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	/// <summary>
	/// This is the backing field for isUsingPoisonArrows. It is false by default, so arrows stay
	/// plain until the flag is set.
	/// </summary>
	protected bool _isUsingPoisonArrows;

	static OutlawHero()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("hunter_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("hunter_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("hunter_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("hunter_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("hunter_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("hunter_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("hunter_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("hunter_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("hunter_attacking_e_11", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("hunter_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("hunter_dying_e_10", 0.1f);
	}

	public OutlawHero(Battlefield battlefield) : base(battlefield)
	{
	}

	public bool isUsingPoisonArrows
	{
		get { return _isUsingPoisonArrows; }
		set { _isUsingPoisonArrows = value; }
	}

	protected override void Init()
	{
		SetInitialPositionInMetres(1f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 5f;
		damage = 12;
		maxHealth = 300;
		speed = 2f;
		// HERO_PATH comes from the base class, whereas NecromancerVillain uses path 1.
		path = HERO_PATH;
		bloodType = UnitBloodType.RED;
		isKnockbackable = false;
		isControllable = false;
		_projectileLoosedDelay = 0.4f;
		// The default state is STANDING even though speed is 2, so the unit starts idle rather
		// than walking.
		defaultState = UnitState.STANDING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// The attack's 12 frames of 0.1 seconds give 1.2 seconds of nominal playback, which runs
		// here with speedFactor 2.
		_attackingAnimator.speedFactor = 2f;
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// The first frame shown comes from the attacking animation, even though a moving animator
		// also exists.
		_mainSprite = UIConstants.BattlefieldSprite(_attackingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override Projectile CreateProjectile()
	{
		// A new projectile is made on every call, so its type follows the flag at the moment of
		// firing.
		if (_isUsingPoisonArrows)
		{
			return new PoisonArrowProjectile(battlefield, this, 4);
		}
		// This is the plain arrow returned whenever the flag is false, including the default case.
		return new ArrowProjectile(battlefield, this);
	}

	public override void DoShootProjectileEffects()
	{
		// The sound goes through the global player, as with the villain's fireball, and has no
		// position on the field.
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/arrow_shoot", 1f);
	}

	protected override void PlayDeathSound()
	{
		// The index runs from 0 to Length - 1, so the male death list must not be empty.
		var str = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(str, positionInMetres.x, 1f);
	}
}
