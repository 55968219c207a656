/*
 * Gives a projectile-firing unit a second set of stats for standing in a tower. EnterTower
 * switches it over, copying the in-tower damage and ranges into the live stats through the
 * overridable SetStatsOnEnteringTower. From then on TakeHit drops every hit because the in-tower
 * flag is set.
 */
using UnityEngine;

/**
 * A unit that  defends tower.
 */
public abstract class TowerGuardUnit : ProjectileUnit
{
  protected bool _isInTower;
  protected float _maximumAttackRangeInTower;
  protected float _minimumAttackRangeInTower;
  protected int _damageInTower;
  
  public TowerGuardUnit(Battlefield battlefield) : base(battlefield) {}
  
  public bool isInTower
  {
  	get { return _isInTower; }
  	set { _isInTower = value; }
  }
  
  public float maximumAttackRangeInTower
  {
  	get { return _maximumAttackRangeInTower; }
  	set { _maximumAttackRangeInTower = value; }
  }
  
  public float minimumAttackRangeInTower
  {
  	get { return _minimumAttackRangeInTower; } 
  	set { _minimumAttackRangeInTower = value; } 
  }
  
  public int damageInTower
  {
  	get { return _damageInTower; } 
  	set { _damageInTower = value; } 
  }

/**
 * Moves unit into the tower.
 */
  public virtual void EnterTower(Tower tower) {
    isInTower = true;
    
    // Zero speed holds the unit in place inside the tower.
    speed = 0;
    
    isAttackable = false;
    isControllable = false;
    SetStatsOnEnteringTower();
    defaultState = UnitState.STANDING;
    // state is set along with defaultState so the switch to STANDING takes effect at once rather
    // than on a later state change.
    state = defaultState;
    _healthBarContainer.RemoveFromContainer();
  }
  
/**
 * Blocks damages when unit in tower already.
 */
  public override void TakeHit(Unit hitBy, int damage, UnitAttackType attackType, float hitYMetres)
  {
  	// While in the tower no hit reaches base TakeHit, so its damage is never applied.
  	if (_isInTower) {
  		return;
  	}
  	
  	base.TakeHit(hitBy, damage, attackType, hitYMetres);
  }

/**
 * Ability to alter stats on entering tower 
 */
  protected virtual void SetStatsOnEnteringTower() 
  {
  	damage = damageInTower;
  	minimumAttackRange = minimumAttackRangeInTower;
  	maximumAttackRange = maximumAttackRangeInTower;
  }

}
