/*
 * Sets up the GOOD-side melee hero, which starts standing at 1 metre, faces east and keeps to
 * HERO_PATH. It cannot be knocked back or controlled. The static constructor builds the shared
 * walk, attack and death frame lists once. BuildContainer gives each instance its own animators
 * that share a single main sprite, and Init sets the hero's combat stats.
 */
using System;

public class ShieldmaidenHero : Unit
{
	static protected FSpriteAnimation MOVING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation ATTACKING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation DYING_ANIMATION = new FSpriteAnimation();
	
	/// <summary>
	/// At 0.1 s a frame, the 8-frame walk lasts 0.8 s, the 12-frame attack 1.2 s and the 11-frame
	/// death 1.1 s.
	/// </summary>
	static ShieldmaidenHero()
	{
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("freya_axe_moving_e_7", 0.1f);

		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("freya_axe_attacking_e_11", 0.1f);

		DYING_ANIMATION.AddFrame("freya_axe_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("freya_axe_dying_e_10", 0.1f);
	}

	public ShieldmaidenHero(Battlefield battlefield) : base(battlefield)
	{
	}

	override protected void Init()
	{
		SetInitialPositionInMetres(1);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		// The 0.6 m reach means a target must be almost adjacent, compared with the archers' 5 m.
		maximumAttackRange = 0.6f;
		damage = 12;
		hittingDelay = 0.45f;
		maxHealth = 500;
		speed = 2.5f;
		path = HERO_PATH;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		// Combined with isControllable false, the hero keeps its place on HERO_PATH rather than
		// being pushed back by hits.
		isKnockbackable = false;
		isControllable = false;
		defaultState = UnitState.STANDING;
	}

	override protected void BuildContainer()
	{
		base.BuildContainer();

		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// This setting is on the attack animator only, so walking and dying keep their normal
		// speed.
		_attackingAnimator.speedFactor = 2f;
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// The first frame shown comes from the attack sequence, whereas the skeleton units start
		// on a walking frame. This matches the STANDING default state rather than MOVING.
		_mainSprite = UIConstants.BattlefieldSprite(_attackingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		// The health bar is moved 8 units on y for this unit's sprite. The change is made after
		// base.BuildContainer, which this code relies on having set up _healthBarContainer.
		_healthBarContainer.y += 8;
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	override protected void PlayDeathSound()
	{
		// Unity's integer Random.Range never returns Length, so any clip in the female death array
		// can be chosen.
		string sound = SOUND_EFFECTS_FEMALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_FEMALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sound, positionInMetres.x, 1.0f);
	}
}
