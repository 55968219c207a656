/*
 * Defines the plainest good-side melee unit. It starts one metre left of the battlefield, walks at
 * speed 1, and makes bladed attacks for 4 damage with a hittingDelay of 0.7. Animations are built
 * once per type in the static constructor. BuildContainer creates per-instance animators that all
 * drive one sprite added to the unit layer.
 */
using System;
using UnityEngine;

public class ForestBandit : Unit 
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	/// <summary>
	/// Shared by all instances: eight walk frames, ten attack frames and eleven death frames at 0.1
	/// s each give cycles of 0.8, 1.0 and 1.1 s.
	/// </summary>
	static ForestBandit() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("caveman_moving_e_0",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_moving_e_1",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_moving_e_2",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_moving_e_3",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_moving_e_4",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_moving_e_5",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_moving_e_6",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_moving_e_7",0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_0",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_1",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_2",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_3",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_4",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_5",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_6",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_7",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_8",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_attacking_e_9",0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("caveman_dying_e_0",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_1",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_2",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_3",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_4",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_5",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_6",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_7",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_8",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_9",0.1f);
		DYING_ANIMATION.AddFrame("caveman_dying_e_10",0.1f);
	}
	public ForestBandit(Battlefield battlefield) : base(battlefield) 
	{
	}
	
	protected override void Init()
	{
		// Init does not call base.Init and sets no direction, so direction stays at whatever value
		// the base leaves.
		SetInitialPositionInMetres (-1f);
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 4;
		hittingDelay = 0.7f;
		maxHealth = 100;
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
		// No special animation is built for this unit.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		
		// The sprite gets no y offset, unlike the deserter's -3.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	protected override void PlayDeathSound()
	{
		// Draws one of the shared male death sounds at random and plays it at the unit's current
		// x.
		string soundName = Unit.SOUND_EFFECTS_MALE_DEATH [ UnityEngine.Random.Range (0, Unit.SOUND_EFFECTS_MALE_DEATH.Length) ];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);		
	}
}
