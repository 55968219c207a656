/*
 * Builds a good-side unit that starts one metre before position zero facing east, attacks from up
 * to 5 metres with cold damage, and carries heal stats for its HealingUnit base. The static
 * constructor builds three frame sequences once, and every instance shares them. BuildContainer
 * wraps those sequences in per-instance animators that all draw to one sprite. Init runs after the
 * base setup and overwrites its stats, and Hit sends damage through the effects manager.
 */
using System;

public class Monk : HealingUnit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static Monk()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("monk_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_7", 0.1f);
		MOVING_ANIMATION.AddFrame("monk_moving_e_8", 0.1f);
		// Attack frames 3 to 5 are held longer, so one pass takes 0.1 × 3 + 0.4 + 0.3 + 0.2 + 0.1
		// = 1.3 seconds at normal speed.
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("monk_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("monk_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("monk_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("monk_attacking_e_3", 0.4f);
		ATTACKING_ANIMATION.AddFrame("monk_attacking_e_4", 0.3f);
		ATTACKING_ANIMATION.AddFrame("monk_attacking_e_5", 0.2f);
		ATTACKING_ANIMATION.AddFrame("monk_attacking_e_6", 0.1f);
		// Thirteen death frames plus a closing frame named blank make 14 frames of 0.1 seconds, or
		// 1.4 seconds in all.
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("monk_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_10", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_11", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_12", 0.1f);
		DYING_ANIMATION.AddFrame("monk_dying_e_13", 0.1f);
		DYING_ANIMATION.AddFrame("blank", 0.1f);
	}

	public Monk(Battlefield battlefield) : base(battlefield)
	{
	}

	protected override void Init()
	{
		// base.Init runs first so that every value set below replaces whatever the base class
		// assigned for the same field.
		base.Init();
		SetInitialPositionInMetres(-1f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 5f;
		damage = 6;
		hittingDelay = 0.4f;
		maxHealth = 50;
		speed = 1f;
		attackType = UnitAttackType.COLD;
		bloodType = UnitBloodType.RED;
		healRange = 5f;
		healAmount = 6;
		healingDelay = 0.4f;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// The special animator plays the same attack frames but is its own instance, so its frame
		// position advances apart from the attacking animator's.
		_specialAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// The sprite starts on the moving animation's current frame, which matches the MOVING
		// default state set in Init.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		// Lowers the sprite 4 units to line its feet up with the other units.
		_mainSprite.y = -4f;
		_unitLayer.AddChild(_mainSprite);
		// All four animators are pointed at the one sprite, so each of them writes its frames to
		// that same sprite.
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_specialAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override void Hit()
	{
		// base.Hit is not called; the hit is applied only through ApplyColdEffect on attackTarget,
		// with the unit's damage and 3f.
		EffectsManager.ApplyColdEffect(attackTarget, damage, 3f);
	}

	protected override void PlayDeathSound()
	{
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length - 1, and the array must hold at least one entry.
		var str = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		// The sound is placed at the unit's horizontal position in metres.
		_battlefield.PlaySoundAt(str, positionInMetres.x, 1f);
	}
}
