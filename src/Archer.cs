/*
 * Defines a friendly, east-facing ranged unit for the battlefield. A static constructor builds its
 * three frame sequences once for all instances, and Init sets its combat numbers after the base
 * defaults. BuildContainer wraps each sequence in a per-instance animator, and all of those
 * animators draw into one sprite. The overrides supply a new arrow for each shot, plus the shot
 * and death sounds.
 */
using UnityEngine;

public class Archer : ProjectileUnit
{
	/// <summary>
	/// Shared by every Archer; each instance reads these through its own animators instead of
	/// rebuilding the frame lists.
	/// </summary>
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static Archer()
	{
		// At 0.10 s per frame, the moving loop spans 0.8 s, and the attacking and dying sequences,
		// 13 frames each, span 1.3 s.
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_0", 0.10f);
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_1", 0.10f);
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_2", 0.10f);
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_3", 0.10f);
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_4", 0.10f);
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_5", 0.10f);
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_6", 0.10f);
		MOVING_ANIMATION.AddFrame("blue_archer_moving_e_7", 0.10f);
		
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_0", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_1", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_2", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_3", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_4", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_5", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_6", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_7", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_8", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_9", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_10", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_11", 0.10f);
		ATTACKING_ANIMATION.AddFrame("blue_archer_attacking_e_12", 0.10f);
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_0", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_1", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_2", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_3", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_4", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_5", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_6", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_7", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_8", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_9", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_10", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_11", 0.10f);
		DYING_ANIMATION.AddFrame("blue_archer_dying_e_12", 0.10f);
	}

	public Archer (Battlefield battlefield) : base(battlefield) {
	}

	protected override void Init()
	{
		// Base defaults are applied first so that the assignments below override them.
		base.Init();
		SetInitialPositionInMetres(-1);
		side = UnitAllegiance.GOOD;
		direction = UnitDirection.EAST;
		maximumAttackRange = 5;
		damage = 12;
		maxHealth = 80;
		speed = 1;
		bloodType = UnitBloodType.RED;
		// 0.8 s is the length of eight 0.10 s frames, which falls inside the 1.3 s attack
		// sequence.
		_projectileLoosedDelay = 0.8f;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();

		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// No special sequence is built for this unit.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);

		// The sprite starts on the moving sequence's current frame. All three animators get this
		// same sprite as their target below, so whichever one is advanced decides what is shown.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);

		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override Projectile CreateProjectile()
	{
		// A fresh projectile is made on each call, tied to this archer and its battlefield.
		return new ArrowProjectile(battlefield, this);
	}

	public override void DoShootProjectileEffects()
	{
		battlefield.PlaySoundAt("sounds/arrow_shoot", positionInMetres.x);
	}

	protected override void PlayDeathSound()
	{
		// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
		// Length - 1; with three paths it picks 0, 1 or 2.
		string soundFilePath = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(soundFilePath, positionInMetres.x);
	}
}
