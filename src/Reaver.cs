/*
 * Defines a friendly bladed melee unit with 6 damage and 150 health that starts walking at once,
 * with default state MOVING and speed 2. The static constructor builds its shared sequences once
 * per type. BuildContainer binds per-instance animators to one sprite. PlayDeathSound draws one
 * random clip from the male death set.
 */
using System;

/**
 * Reaver
 */
public class Reaver : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	/// <summary>
	/// Moving has 8 frames, attacking has 13 and dying has 11, each 0.1 s long, so the attack
	/// sequence spans 1.3 s at the default rate.
	/// </summary>
	static Reaver ()
	{
		MOVING_ANIMATION = new FSpriteAnimation ();
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame ("bjorn_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation ();
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_11", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("bjorn_attacking_e_12", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation ();
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame ("bjorn_dying_e_10", 0.1f);
	}

	public Reaver (Battlefield battlefield) : base (battlefield)
	{
	}

	protected override void Init ()
	{
		// Unit stats
		SetInitialPositionInMetres (-1);
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 6;
		hittingDelay = 0.9f;
		maxHealth = 150;
		health = 150;
		speed = 2;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer ()
	{
		// Called first because the steps below add to _unitLayer, which this method never assigns.
		base.BuildContainer ();

		// Animations
		_movingAnimator = new FSpriteAnimator (MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator (ATTACKING_ANIMATION, 1);
		// There is no special animation, so only the moving, attacking and dying animators exist
		// for this unit.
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
		// The integer Random.Range excludes its upper bound, so every clip in the array can be
		// chosen. The array must not be empty.
		String soundName = SOUND_EFFECTS_MALE_DEATH [UnityEngine.Random.Range (0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);
	}
}
