/*
 * Flies an iceball at one given target unit. Each update steps x, and y is derived from how far x
 * has gone between the launch point and the target's current position. Reaching the target's x
 * makes the target the hitUnit. If the target dies mid-flight, the ball keeps going under
 * REACHED_MAX_RANGE, which SetState keeps away from base handling, and it ends in an ice spark
 * burst at the target's x without a hit.
 */
using UnityEngine;

/**
 * Tower iceball projectile.
 */
public class TowerIceballProjectile : IceballProjectile
{
  /// <summary>
  /// Launch point, read after base Init has placed the projectile; CalculateY interpolates from it.
  /// </summary>
  protected float _startX;
  protected float _startY;
  protected Unit _shooter;
  protected Unit _target;
  
  protected bool _hitGround;

  public TowerIceballProjectile(Battlefield battlefield, Unit shooter, Unit target) : base(battlefield, shooter)
  {
  	_target = target;
  }
 
  protected override void Init(Unit shooter)
  {
    base.Init(shooter);
    _startX = _positionInMetres.x;
    _startY = _positionInMetres.y;
  }
  
/* Overrides projectile's behaviour in some states*/  
  
  public override void SetState(ProjectileState state)
  {
    if (state == _state) {
    	return;
    }
    
    // REACHED_MAX_RANGE is only recorded, not passed to base, so base handling for that state is
    // skipped and Update moves the ball on.
    if (state == ProjectileState.REACHED_MAX_RANGE) {
    	_state = state;
    	return;
    }
    
    base.SetState(state);
  }
  
  public override void Update(float seconds)
  {
  	
  	// A dead target switches the flight to REACHED_MAX_RANGE, and the switch below then runs that
  	// branch in this same update.
  	if ((_state == ProjectileState.FLYING) && _target.isDead) {
  		SetState(ProjectileState.REACHED_MAX_RANGE);
  	}
    float x = positionInMetres.x;
    switch(_state ) {
      case ProjectileState.JUST_SHOT:
      case ProjectileState.FLYING:
      
        if (_state == ProjectileState.JUST_SHOT) {
          // On the first update x moves by DEFAULT_MAX_RANGE_FADING_TIME times the direction step,
          // not by speed times seconds.
          x += Unit.DIRECTION_DX[(int) direction] * DEFAULT_MAX_RANGE_FADING_TIME;
          SetState(ProjectileState.FLYING);
        } else {
          x += _speed * Unit.DIRECTION_DX[(int) direction] * seconds;
        }
        
        // Reaching or passing the target's x counts as a hit; x is not stored then, so the ball
        // stays at its last drawn position.
        if (direction == UnitDirection.EAST && x >= _target.positionInMetres.x) {
          hitUnit = _target;
          SetState(ProjectileState.HIT_TARGET);
        } else if (direction == UnitDirection.WEST && x <= _target.positionInMetres.x) {
          hitUnit = _target;
          SetState(ProjectileState.HIT_TARGET);
        } else {
          _positionInMetres.x = x;
          CalculateY();
        }
        break;
        
      case ProjectileState.HIT_TARGET:
      	SetState(ProjectileState.GONE);
        break;
        
       case ProjectileState.REACHED_MAX_RANGE:
       
       	if (!_hitGround) 
       	{
       		x += _speed * Unit.DIRECTION_DX[(int) direction] * seconds;
        	_positionInMetres.x = x;
        	
        	if ((direction == UnitDirection.EAST && x >= _target.positionInMetres.x) || (direction == UnitDirection.WEST && x <= _target.positionInMetres.x)) {
        		 _hitGround = true;
        		 _positionInMetres.y = Unit.PATH_Y[_path];
        		 if (side == UnitAllegiance.EVIL) {
        		 	_battlefield.GetBloodParticleManger(UnitAllegiance.EVIL ,_path).AddIceSparkExplosion(UnitAllegiance.EVIL, x, _positionInMetres.y);
        		 } else {
        		 	_battlefield.GetBloodParticleManger(UnitAllegiance.GOOD ,_path).AddIceSparkExplosion(UnitAllegiance.GOOD, x, _positionInMetres.y);
        		 }
        		 
        		 SetState(ProjectileState.GONE);
        	} else {
        		CalculateY();
        		_iceballAnimator.Update(seconds);
        	}
        	
       	}
        
        break;
      
      case ProjectileState.GONE:
      	break;
    }
    _iceballAnimator.Update(seconds);
  }

  
  /// <summary>
  /// Linear interpolation toward where the target is now. With start (0, 1), target (8, 3) and x at
  /// 2, scale is 2/8 = 0.25 and y = 1 + 0.25 * 2 = 1.5.
  /// </summary>
  protected void CalculateY() 
  {  
    float dx = _target.positionInMetres.x - _startX;
    float dx2 = positionInMetres.x - _startX;
    
    float scale = dx2/dx;
    
    float dy = _target.positionInMetres.y - _startY;
    
    float y = _startY + scale * dy;
    
    _positionInMetres.y = y;
  }
}
