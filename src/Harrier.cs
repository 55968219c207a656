/*
 * Defines a good-side ranged unit built on ProjectileUnit. Init runs the base setup first and then
 * sets position, side, range, damage, health, speed and the delay before a projectile is loosed.
 * It leaves direction and attack type as the base set them. CreateProjectile supplies an arrow
 * tied to this unit, and DoShootProjectileEffects plays the shooting sound. The animations are
 * static sequences shared by all instances, and BuildContainer binds them to one sprite.
 */
using System;
using UnityEngine;
using UndeadInvasion;

public class Harrier : ProjectileUnit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	/// <summary>
	/// Runs once before first use, so every Harrier shares these sequences. At 0.1 per frame,
	/// moving lasts 0.8, attacking 1.2 and the 13-frame dying sequence 1.3.
	/// </summary>
	static Harrier()
	{    
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("yellow_archer_moving_e_7", 0.1f);

		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("yellow_archer_attacking_e_11", 0.1f);
        
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_10", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_11", 0.1f);
		DYING_ANIMATION.AddFrame("yellow_archer_dying_e_12", 0.1f);
	}
	


	public Harrier(Battlefield battlefield) : base(battlefield) {}
	
	protected override void Init()
	{
		// base.Init has to run first, since the assignments below overwrite whatever it sets.
		base.Init ();
		SetInitialPositionInMetres(-1.0f);
		side = UnitAllegiance.GOOD;        
		// A range of 5.0 against 0.6 to 1.2 for the melee units in these files, so this unit
		// engages from much farther away.
		maximumAttackRange = 5.0f;
		damage = 12;
		maxHealth = 70;        
		health = 70;
		speed = 2.0f;
		bloodType = UnitBloodType.RED;
		_projectileLoosedDelay = 0.8f;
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
        
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
        
		// Assign sprite to animators.
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	public override Projectile CreateProjectile()
	{
		// Each shot gets a fresh ArrowProjectile, given the battlefield and this unit as its
		// source.
		return new ArrowProjectile(battlefield, this);
	}
	public override void DoShootProjectileEffects()
	{
		// Played through the global sound player with no position, unlike the death sound, which
		// is placed at the unit's x.
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/arrow_shoot", 1.0f);
	}

	protected override void PlayDeathSound()
	{
		string sound = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		// Picks a male death sound with equal chance across the array, since the int Random.Range
		// excludes Length.
		_battlefield.PlaySoundAt(sound, positionInMetres.x, 1.0f);
	}
	
}
