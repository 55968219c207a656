/*
 * Defines a good-side wizard guard. Its three frame animations are built once in the static
 * constructor and shared by every instance, while each instance wraps them in its own animators in
 * BuildContainer. Init sets the field stats plus a stronger in-tower set: damage rises from 14 to
 * 24, maximum range from 4 to 7 metres, and minimum range becomes 2 metres. CreateProjectile picks
 * a target-bound fireball in the tower and a plain fireball outside it.
 */
using UnityEngine;
using System;

public class TowerGuardWizard : TowerGuardUnit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
  protected static FSpriteAnimation ATTACKING_ANIMATION;
  protected static FSpriteAnimation DYING_ANIMATION;
	
	/// <summary>
	/// Runs once before the class is first used, and every frame lasts 0.1 s. So the 9 moving
	/// frames loop in 0.9 s, the 12 attacking frames take 1.2 s and the 9 dying frames take 0.9 s.
	/// </summary>
	static TowerGuardWizard() 
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("staff_stan_moving_e_0", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_1", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_2", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_3", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_4", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_5", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_6", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_7", 0.1f);
    MOVING_ANIMATION.AddFrame("staff_stan_moving_e_8", 0.1f);
    
    ATTACKING_ANIMATION = new FSpriteAnimation();
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_0", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_1", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_2", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_3", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_4", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_5", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_6", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_7", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_8", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_9", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_10", 0.1f);
    ATTACKING_ANIMATION.AddFrame("staff_stan_attacking_e_11", 0.1f);
    
    DYING_ANIMATION = new FSpriteAnimation();
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_0", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_1", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_2", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_3", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_4", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_5", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_6", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_7", 0.1f);
    DYING_ANIMATION.AddFrame("staff_stan_dying_e_8", 0.1f);
	}
  
  public TowerGuardWizard(Battlefield battlefield) : base(battlefield) {}

  protected override void Init()
  {
    // Base Init runs first so the values set below replace whatever it assigns.
    base.Init();
    
    SetInitialPositionInMetres(-1);
    side = UnitAllegiance.GOOD;
    maximumAttackRange = 4.0f;
    damage = 14;
    maxHealth = 70;
    speed = 2.0f;
    path = TOWER_GUARD_PATH;
    bloodType = UnitBloodType.RED;
    
    _projectileLoosedDelay = 1.0f;
    
    // These are only stored here; they reach damage and the ranges when EnterTower calls
    // SetStatsOnEnteringTower.
    damageInTower = 24;
    minimumAttackRangeInTower = 2.0f;
    maximumAttackRangeInTower = 7.0f;
    
    // Outside a tower the guard starts out MOVING; EnterTower later replaces this default with
    // STANDING.
    defaultState = UnitState.MOVING;
  }
  
  protected override void BuildContainer()
  {
    base.BuildContainer();
    
		// Each instance gets its own animators, but they all read the shared static frame lists.
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
    _attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
    _specialAnimator = null;
    _dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
    
    // The sprite starts on the moving animation's current frame.
    _mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());

    _unitLayer.AddChild(_mainSprite);
    // All three animators target this one sprite, and it is the only sprite this method adds to
    // the layer.
    _movingAnimator.target = _mainSprite;
    _attackingAnimator.target = _mainSprite;
    _dyingAnimator.target = _mainSprite;
  }
  
  public override Projectile CreateProjectile() 
  {
    // In the tower the fireball is given _attackTarget as well as the shooter; outside it gets
    // only the shooter.
    if (isInTower) {
      return new TowerFireballProjectile(_battlefield, this, _attackTarget);
    } else {
    	return new FireballProjectile(_battlefield, this);
    }
  }
  
  public override void DoShootProjectileEffects() 
  {
  	_battlefield.PlaySoundAt("sounds/fireball_shoot", positionInMetres.x, 1.0f);
  }
  
/**
 * Implements @see Unit.PlayDeathSound 
 */
	protected override void PlayDeathSound()
	{
		// Unity's integer Random.Range excludes its upper bound, so the index runs from 0 to
		// Length - 1. With four sounds, for example, it picks 0, 1, 2 or 3.
		string sound = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
    _battlefield.PlaySoundAt(sound, positionInMetres.x, 1.0f);
	}

}
