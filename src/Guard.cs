/*
 * Defines a good-side sword unit that starts off the western edge, faces east and keeps the base
 * hit with no added effects. Its three animations are built once in a static constructor and
 * shared by all instances. BuildContainer makes a single sprite at normal scale, and the moving,
 * attacking and dying animators all drive it.
 */
using System;
using UnityEngine;
using UndeadInvasion;

public class Guard : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	/// <summary>
	/// Runs once before first use. The dying sequence has 9 frames, the moving 8 and the attacking
	/// 12; at 0.1 each they last 0.9, 0.8 and 1.2.
	/// </summary>
	static Guard()
	{    
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("sword_stan_moving_e_7", 0.1f);

		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("sword_stan_attacking_e_11", 0.1f);
        
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("sword_stan_dying_e_8", 0.1f);
	}
	
	
	public Guard(Battlefield battlefield) : base(battlefield) {}
	
	protected override void Init()
	{
		SetInitialPositionInMetres(-1.0f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;        
		maximumAttackRange = 0.6f;
		damage = 14;
		hittingDelay = 1.0f;              
		maxHealth = 80;        
		// Health is set to the same 80 as maxHealth, so the guard starts at full health.
		health = 80;        
		speed = 2f;		
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.MOVING;        
	}
	protected override void BuildContainer()
	{
		base.BuildContainer();
        
		// Animators.
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
        
		// The sprite opens on the first moving frame and joins the unit layer; the three animators
		// below all write to this one sprite.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
        
		// Assign sprite to animators.
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	protected override void PlayDeathSound()
	{
		// Random.Range with int bounds excludes the upper bound, so each male death sound has an
		// equal chance. The array must not be empty. The sound is played at the unit's x.
		string sound = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sound, positionInMetres.x, 1.0f);
	}

    
}
