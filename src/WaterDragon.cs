/*
 * Runs a GOOD-side ranged unit built on ProjectileUnit: it spawns at x -1.0, moves east, and uses
 * attack range limits of 0.5 and 4.0 metres. The base class drives the attack. This class supplies
 * a fresh iceball through CreateProjectile, the shot sound through DoShootProjectileEffects, the
 * 0.6 s loosing delay, and stats that grow with rank. All three animators draw onto one sprite;
 * there is no special animation.
 */
using UnityEngine;
public class WaterDragon : ProjectileUnit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	static WaterDragon()
	{	
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("water_dragon_moving_e_7", 0.1f);
		
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("water_dragon_attacking_e_8", 0.1f);
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("water_dragon_dying_e_10", 0.1f);
	}
	
	public WaterDragon(Battlefield battlefield) : 
		base(battlefield)
	{
	}
	
	protected override void Init()
	{
		// base.Init runs first, so every assignment below overrides the value ProjectileUnit set.
		base.Init();
	
		SetInitialPositionInMetres(-1.0f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		
		maximumAttackRange = 4.0f;
		minimumAttackRange = 0.5f;
		// SetRank replaces this with 5 × (_rank + 1), which is 5 at rank 0.
		damage = 10;
		
		maxHealth = 500;
		
		speed = 1.0f;
		
		attackType = UnitAttackType.ICEBALL;
		
		bloodType = UnitBloodType.RED;
		
		// 0.6 s falls inside the nine-frame attacking animation, which lasts 0.9 s.
		_projectileLoosedDelay = 0.6f;
		
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer()
	{
		base.BuildContainer();
	
		// build animators
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
	
		// main sprite
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		
		// set sprite to animators for updates
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}		
	
	public override Projectile CreateProjectile()
	{
		// Each call creates a new IceballProjectile, given this dragon and its battlefield.
		return new IceballProjectile(battlefield, this);
	}
	
	public override void DoShootProjectileEffects()
	{
		// Plays through the global sound player instead of _battlefield.PlaySoundAt, so no
		// position is passed.
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/fireball_shoot", 1.0f);
	}
	
	public override void SetRank(int rank)
	{
		base.SetRank(rank);
		// At rank 0 this gives 5 damage and 400 health; at rank 3 it gives 20 damage and 700
		// health. Health rises by 100 per rank on top of a base of 300, rather than being a plain
		// multiple as in Vampire and Zombie.
		damage = 5 * (_rank+1);
		maxHealth = 300 + 100 * (_rank+1);
	}	
}
