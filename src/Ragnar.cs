/*
 * Defines a friendly heavy melee unit with bladed attacks, 20 damage and 300 health, which waits
 * in STANDING on path 1. The static constructor builds three shared sequences once. BuildContainer
 * gives each instance its own animators on one sprite and plays attacks at speed factor 2. There
 * is no SetRank override, so any effect of rank on these stats is left to the base class.
 */
using System;

/**
 * RAGNAR
 */
public class Ragnar : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	/// <summary>
	/// Moving has 8 frames (0.8 s), attacking has 10 frames (1.0 s before the speed factor) and
	/// dying has 9 frames (0.9 s), all at 0.1 s each.
	/// </summary>
	static Ragnar ()
	{
		MOVING_ANIMATION = new FSpriteAnimation ();
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame ("barbarian_king_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation ();
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("barbarian_king_attacking_e_9", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation ();
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame ("barbarian_king_dying_e_8", 0.1f);
	}

	public Ragnar (Battlefield battlefield) : base (battlefield)
	{
	}

	protected override void Init ()
	{
		// Unit stats
		SetInitialPositionInMetres (-1);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 20;
		hittingDelay = 0.35f;
		maxHealth = 300;
		speed = 1;
		path = 1;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.STANDING;
	}

	protected override void BuildContainer ()
	{
		// Called first because the steps below add to _unitLayer, which this method never assigns.
		base.BuildContainer ();

		// Animations
		_movingAnimator = new FSpriteAnimator (MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator (ATTACKING_ANIMATION, 1);
		// Only the attack animation runs at factor 2. Walking and dying keep their default rate.
		_attackingAnimator.speedFactor = 2;
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator (DYING_ANIMATION, 1);

		// Main sprite
		_mainSprite = UIConstants.BattlefieldSprite (_movingAnimator.GetCurrentFrame ());
		_unitLayer.AddChild (_mainSprite);

		// Setup animations
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	protected override void PlayDeathSound ()
	{
		// The integer Random.Range excludes its upper bound, so the pick can land anywhere in the
		// array, which must hold at least one clip.
		String soundName = SOUND_EFFECTS_MALE_DEATH [UnityEngine.Random.Range (0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);
	}
}
