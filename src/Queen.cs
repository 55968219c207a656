/*
 * Defines a friendly melee unit whose attacks freeze and push their target. A static constructor
 * builds three shared frame sequences once per type, and each instance's BuildContainer wraps them
 * in its own animators that all drive one sprite. Init fixes the stats, Hit adds the freeze and
 * knockback after the base damage, and PlayDeathSound picks one random clip. A subclass in this
 * document calls this Init and then moves the start position, so stat changes here reach it too.
 */
using System;

/**
 * Queen
 */
public class Queen : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	/// <summary>
	/// Runs once before Queen is first used, and every Queen shares the static sequences it builds.
	/// Moving and attacking each last 12 × 0.1 = 1.2 s, and dying lasts 13 × 0.1 = 1.3 s.
	/// </summary>
	static Queen ()
	{
		MOVING_ANIMATION = new FSpriteAnimation ();
		MOVING_ANIMATION.AddFrame ("queen_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_7", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_8", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_9", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_10", 0.1f);
		MOVING_ANIMATION.AddFrame ("queen_moving_e_11", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation ();
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("queen_attacking_e_11", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation ();
		DYING_ANIMATION.AddFrame ("queen_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_10", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_11", 0.1f);
		DYING_ANIMATION.AddFrame ("queen_dying_e_12", 0.1f);
	}

	public Queen (Battlefield battlefield) : base (battlefield)
	{
	}

	protected override void Init ()
	{
		// Unit stats
		SetInitialPositionInMetres (-1);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 10;
		hittingDelay = 0.9f;
		maxHealth = 200;
		speed = 0.75f;
		attackType = UnitAttackType.FREEZE;
		bloodType = UnitBloodType.RED;
		path = 1;
		isControllable = false;
		isKnockbackable = false;
		defaultState = UnitState.STANDING;
	}

	protected override void BuildContainer ()
	{
		// Called first because the steps below add to _unitLayer, which this method never assigns.
		base.BuildContainer ();

		// Animations
		_movingAnimator = new FSpriteAnimator (MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator (ATTACKING_ANIMATION, 1);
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

	public override void Hit ()
	{
		// Base damage is applied first, and the freeze and knockback then use the same
		// attackTarget. The knockback is 5 scaled by the DIRECTION_DX entry for the facing
		// direction, so its sign follows the way the Queen faces.
		base.Hit ();

		// Apply freeze effect to target
		EffectsManager.ApplyFreezeEffect (attackTarget, 20, 3f);
		// Apply knockback to target
		EffectsManager.ApplyKnockbackEffect (
			attackTarget, 5 * DIRECTION_DX [(int)direction], 0.1f
		);
	}

	protected override void PlayDeathSound ()
	{
		// Unity's integer Random.Range excludes its upper bound, so the index covers 0 to Length −
		// 1. The array must hold at least one clip.
		String soundName = SOUND_EFFECTS_FEMALE_DEATH [UnityEngine.Random.Range (0, SOUND_EFFECTS_FEMALE_DEATH.Length)];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);
	}
}
