/*
 * Defines a fast hostile melee unit that enters from the far side, and its damage and health grow
 * linearly with rank. The static constructor builds shared frame sequences. BuildContainer doubles
 * the speed factor of the moving and attacking animators and points every animator at one sprite.
 * SetRank rescales the two stats after the base has run.
 */
using System;

/**
 * Raging Zombie
 */
public class RagingZombie : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	/// <summary>
	/// Dying frames shorten from 0.1 s to 0.02 s in 0.01 s steps, so the collapse speeds up and
	/// lasts 0.54 s in total. Moving has 8 frames of 0.1 s.
	/// </summary>
	static RagingZombie ()
	{
		MOVING_ANIMATION = new FSpriteAnimation ();
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame ("green_zombie_moving_w_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation ();
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("green_zombie_attacking_w_10", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation ();
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_1", 0.09f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_2", 0.08f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_3", 0.07f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_4", 0.06f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_5", 0.05f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_6", 0.04f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_7", 0.03f);
		DYING_ANIMATION.AddFrame ("green_zombie_dying_w_8", 0.02f);
	}

	public RagingZombie (Battlefield battlefield) : base (battlefield)
	{
	}

	protected override void Init ()
	{
		// Unit stats
		SetInitialPositionInMetres (_battlefield.widthInMetres + 1f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		maximumAttackRange = 0.6f;
		damage = 10;
		// One 10 damage hit per 0.55 second attack loop (11 frames of 0.1 s at speed factor 2)
		// gives about 18 damage per second at rank 0; the 0.4 s delay only times the hit in the loop.
		hittingDelay = 0.4f;
		maxHealth = 30;
		speed = 2;
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.GREEN;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer ()
	{
		// Called first because the steps below add to _unitLayer, which this method never assigns.
		base.BuildContainer ();

		// Animations
		_movingAnimator = new FSpriteAnimator (MOVING_ANIMATION);
		// Speed factor 2 is set on the moving and attacking animators only. The dying animator
		// keeps its default rate.
		_movingAnimator.speedFactor = 2;
		_attackingAnimator = new FSpriteAnimator (ATTACKING_ANIMATION, 1);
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
		// The integer Random.Range excludes its upper bound, so any clip in the array may play.
		// The array must not be empty.
		String soundName = SOUND_EFFECTS_ZOMBIE_GROAN [UnityEngine.Random.Range (0, SOUND_EFFECTS_ZOMBIE_GROAN.Length)];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);
	}

	public override void SetRank (int rank)
	{
		// Runs first so that _rank holds the new value. The lines below then overwrite whatever
		// the base set for damage and maxHealth. For example, rank 2 gives 10 × 3 = 30 damage and
		// 30 × 3 = 90 max health.
		base.SetRank (rank);

		damage = 10 * (_rank + 1);
		maxHealth = 30 * (_rank + 1);
	}
}
