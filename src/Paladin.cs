/*
 * Builds a good-side melee unit that starts one metre before position zero, walks east, and
 * strikes with a bladed attack at close range. Its static constructor builds shared moving,
 * attacking and dying sequences. BuildContainer gives each instance its own animators on a single
 * sprite, with no special animator. Hit keeps the base class hit and then adds a bleeding effect
 * on the same target with the unit's damage.
 */
using System;

public class Paladin : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static Paladin()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("blue_knight_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("blue_knight_attacking_e_11", 0.1f);
		// Nine death frames of 0.1 seconds each make 0.9 seconds of playback at normal speed.
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("blue_knight_dying_e_8", 0.1f);
	}

	public Paladin(Battlefield battlefield) : base(battlefield)
	{
	}

	protected override void Init()
	{
		SetInitialPositionInMetres(-1f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 10;
		// A hittingDelay of 1 second compares with 12 attack frames of 0.1 seconds, which last 1.2
		// seconds at normal speed.
		hittingDelay = 1f;
		maxHealth = 300;
		speed = 1f;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// The special animator is null, so only the three remaining animators get the sprite as
		// their target below.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// The sprite starts on the moving frame, which matches the MOVING default state.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	protected override void PlayDeathSound()
	{
		// The index runs from 0 to Length - 1, so the male death list must not be empty.
		var str = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(str, positionInMetres.x, 1f);
	}

	public override void Hit()
	{
		base.Hit();
		// base.Hit runs first, then ApplyBleedingEffect adds an effect on the same attackTarget
		// with the unit's damage and 2f as its last argument.
		EffectsManager.ApplyBleedingEffect(attackTarget, damage, 2f);
	}
}
