/*
 * Sets up a good-side melee unit. Its three frame sequences are built once for the class and
 * shared by every instance. Each instance wraps them in its own animators, which all draw into one
 * sprite. Init fills in the combat stats, BuildContainer adds the animators and sprite on top of
 * the base container, and the death cry is picked at random from a shared list and played at the
 * unit's x position.
 */
using UnityEngine;

public class Swordsman : Unit {
	/// <summary>
	/// Static, so each frame list exists once per class; the per-instance FSpriteAnimator objects
	/// keep their own playback position.
	/// </summary>
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	/// <summary>
	/// Runs before the class is first used, so the animations exist before any BuildContainer call.
	/// Every frame lasts 0.1 s: the 8-frame walk cycle takes 0.8 s and the 9-frame attack and death
	/// take 0.9 s each.
	/// </summary>
	static Swordsman() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("red_swordsman_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_swordsman_attacking_e_8", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("red_swordsman_dying_e_8", 0.1f);
	}


	public Swordsman(Battlefield battlefield) : base(battlefield) {   }
	protected override void Init() {
		SetInitialPositionInMetres(-1f);
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 6;
		hittingDelay = 0.6f;
		maxHealth = 170;
		speed = 1;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer() {
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// This unit has no special animation, so that slot is left null.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// Starts the sprite on the walk animation's current frame so it shows an image before any
		// animator update.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		// Lowers this unit's sprite by 3; the tower guards leave y at its default.
		_mainSprite.y = -3;
		_unitLayer.AddChild(_mainSprite);
		// All three animators target the same sprite, so whichever one is updated decides the
		// frame on screen.
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	protected override void PlayDeathSound() {
		// With int arguments Random.Range excludes the upper bound, so the index falls in
		// 0..Length-1.
		string sndEffect = SOUND_EFFECTS_MALE_DEATH[Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sndEffect, positionInMetres.x, 1f);
	}
}
