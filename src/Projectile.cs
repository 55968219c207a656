/*
 * Base for shots fired by units, run as a state machine from JUST_SHOT through FLYING to either
 * HIT_TARGET or REACHED_MAX_RANGE, and finally GONE. Each Update moves the shot along x and checks
 * the span it travelled against each unit's movement since that unit's last frame to find a hit.
 * On a hit, damage goes through the shooter's traits, and then the shot either embeds in the
 * target or vanishes. Embedded shots and shots past their range fade out on their own timers
 * before being removed from the display.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class Projectile
{
	protected const float DEFAULT_FADING_TIME = 3f;
	/// <summary>
	/// Seconds that a shot past its range keeps flying while it fades; also the fixed distance, in
	/// metres, of the first step after firing.
	/// </summary>
	protected const float DEFAULT_MAX_RANGE_FADING_TIME = 0.25f;
	
	protected FContainer _container;
	protected Battlefield _battlefield;
	protected Unit _shooterUnit;
	
	protected UnitAttackType _attackType = UnitAttackType.ARROW;
	
	protected ProjectileState _state;
	
	protected Vector2 _positionInMetres; 
	protected float _speed;
	protected float _rangeLimitX;
	protected UnitAllegiance _side;
	protected UnitDirection _direction;
	protected int _path;
	protected Unit _hitUnit;
	protected int _damage;
	
	protected float _fadingCountdown;
	
	protected abstract void Init(Unit shooter);
	
	public Projectile(Battlefield battlefield, Unit shooter)
	{
		_battlefield = battlefield;
		_shooterUnit = shooter;
		// Init runs from this constructor, before any subclass constructor body, so it cannot rely
		// on fields a subclass sets there.
		_state = ProjectileState.JUST_SHOT;
		
		Init(shooter);
		BuildContainer();
	}
	
	protected virtual void BuildContainer()
	{
		_container = new FContainer();
	}
	
	public ProjectileState state
	{
		get { return _state; }
	}
	
	public virtual void SetState(ProjectileState state)
	{
		// Re-entering the current state is ignored, so timers are not restarted.
		if(state == _state) return;
		
		switch(state)
		{
		case ProjectileState.FLYING:
			
			_state = ProjectileState.FLYING;
			break;
			
		case ProjectileState.HIT_TARGET:
			
			// Snaps the shot to the target's x and path, then deals damage before deciding whether
			// to embed.
			_positionInMetres.x = _hitUnit.positionInMetres.x;
			_path = _hitUnit.path;
			HitUnit(_hitUnit);
			
			_fadingCountdown = DEFAULT_FADING_TIME;
			
			_container.RemoveFromContainer();
			if(_hitUnit.isAbleToHaveEmbeddedProjectiles)
			{
				_hitUnit.EmbedProjectile(this);
				_container.x = 0f;
				// Re-expresses the position relative to the hit unit's container: x becomes 0 and
				// y becomes the offset from the unit's container y.
				_container.y = _container.y - _hitUnit.container.y;
				_state = ProjectileState.HIT_TARGET;
			}
			else
			{
				_state = ProjectileState.GONE;
			}	
			
			break;
			
		case ProjectileState.REACHED_MAX_RANGE:
			
			_fadingCountdown = DEFAULT_MAX_RANGE_FADING_TIME;
			_state = ProjectileState.REACHED_MAX_RANGE;
			break;
			
		case ProjectileState.GONE:
			
			_container.RemoveFromContainer();
			_state = ProjectileState.GONE;
			break;
		}
	}
	
	public FContainer container
	{
		get { return _container; }
	}
	
	public virtual void Update(float seconds)
	{
		float nextX = positionInMetres.x;
		switch(_state)
		{
			case ProjectileState.JUST_SHOT:
				// The first step ignores speed and elapsed time and always moves 0.25 m in the
				// firing direction.
				nextX = nextX + (Unit.DIRECTION_DX[(int) direction] * DEFAULT_MAX_RANGE_FADING_TIME);
				SetState(ProjectileState.FLYING);
				
				CheckHitUnit(positionInMetres.x, nextX);
				
				// Position is advanced only when the shot did not embed; on a hit it stays where
				// SetState placed it.
				if(_state != ProjectileState.HIT_TARGET)
				{
					if(((direction == UnitDirection.EAST) && (nextX > rangeLimitX))
						|| ((direction == UnitDirection.WEST) && (nextX < rangeLimitX)))
					{
						SetState(ProjectileState.REACHED_MAX_RANGE);
					}
					
					_positionInMetres.x = nextX;
				}
			
				break;
			
			case ProjectileState.FLYING:
				nextX = nextX + (speed * Unit.DIRECTION_DX[(int) direction] * seconds);

				CheckHitUnit(positionInMetres.x, nextX);
				
				if(_state != ProjectileState.HIT_TARGET)
				{
					if(((direction == UnitDirection.EAST) && (nextX > rangeLimitX))
						|| ((direction == UnitDirection.WEST) && (nextX < rangeLimitX)))
					{
						SetState(ProjectileState.REACHED_MAX_RANGE);
					}
					
					_positionInMetres.x = nextX;
				}
				
				break;
				
			case ProjectileState.HIT_TARGET:
			
				// An embedded shot is dropped at once if the target dies, starts attacking or
				// starts a special move.
				if(hitUnit.isDead || !_hitUnit.isAbleToHaveEmbeddedProjectiles 
					|| hitUnit.state == UnitState.ATTACKING || hitUnit.state == UnitState.SPECIAL)
				{
					SetState(ProjectileState.GONE);
				}
				else
				{
					_fadingCountdown -= seconds;
					if(_fadingCountdown <= 0f)
					{
						SetState(ProjectileState.GONE);
					}
					else
					{
						// Alpha falls linearly: with 1.5 s of the 3 s left, it is 0.5.
						_container.alpha = _fadingCountdown / DEFAULT_FADING_TIME;
					}
				}
				
				break;
				
			case ProjectileState.REACHED_MAX_RANGE:
				nextX = nextX + (speed * Unit.DIRECTION_DX[(int) direction] * seconds);
				_positionInMetres.x = nextX;
				_fadingCountdown -= seconds;
				if(_fadingCountdown <= 0)
				{
					SetState(ProjectileState.GONE);
				}
				else
				{
					// At 0.1 s left of 0.25 s, alpha is 0.4.
					_container.alpha = _fadingCountdown / DEFAULT_MAX_RANGE_FADING_TIME;
				}
				
				break;
				
			case ProjectileState.GONE:
				break;
		}
	}
	
	public Vector2 positionInMetres
	{
		get { return _positionInMetres; }
		set
		{
			_positionInMetres.x = value.x;
			_positionInMetres.y = value.y;
		}
	}
	
	public float speed
	{
		get { return _speed; }
		set { _speed = value; }
	}
	
	public float rangeLimitX
	{
		get { return _rangeLimitX; }
		set { _rangeLimitX = value; }
	}
	
	public int path
	{
		get { return _path; }
		set { _path = value; }
	}
	
	public UnitAllegiance side
	{
		get { return _side; }
		set { _side = value; }
	}
	
	public UnitDirection direction
	{
		get { return _direction; }
		set { _direction = value; }
	}	
	
	public int damage
	{
		get { return _damage; }
		set { _damage = value; }
	}
	
	public Unit hitUnit
	{
		get { return _hitUnit; }
		set { _hitUnit = value; }
	}
	
	protected bool CheckHitUnit(float previousX, float x)
	{
		bool hit = false;
		
		if(direction == UnitDirection.EAST)
		{
			List<Unit> unitList = _battlefield.unitList;
			for (int u = 0; u < unitList.Count; u++)
			{
				Unit unitFromList = unitList[u];
				float unitX = unitFromList.positionInMetres.x;
				float unitPreviousX = unitFromList.previousXInMetres;
				
				// Orders the unit's two positions so that unitX is the lower and unitPreviousX the
				// higher, giving the span the unit covered this frame.
				if(unitX > unitPreviousX)
				{
					float temp = unitPreviousX;
					unitPreviousX = unitX;
					unitX = temp;
				}

				// Interval overlap: a hit is found when the shot's span from previousX to x meets
				// the unit's span, even if the two pass each other within one frame. For example,
				// a shot going from 4.8 to 5.2 overlaps a unit that moved from 5.3 to 5.0. Only
				// attackable, living units on the other side count, and the first match in list
				// order wins.
				if(unitFromList.isAttackable && (side != unitFromList.side) && !unitFromList.isDead 
					&& x >= unitX && previousX <= unitPreviousX)
				{
					// The unit's current position must also lie within the shot's range limit.
					if(unitFromList.positionInMetres.x <= rangeLimitX)
					{
						hit = true;
						hitUnit = unitFromList;
						break;
					}
				}
			}
		}
		else if(direction == UnitDirection.WEST)
		{
			List<Unit> unitList = _battlefield.unitList;
			for (int u = 0; u < unitList.Count; u++)
			{
				Unit unitFromList = unitList[u];
				float unitPreviousX = unitFromList.previousXInMetres;
				float unitX = unitFromList.positionInMetres.x;
				
				if(unitPreviousX > unitX)
				{
					float temp = unitX;
					unitX = unitPreviousX;
					unitPreviousX = temp;
				}
				
				if(unitFromList.isAttackable && (side != unitFromList.side) && !unitFromList.isDead 
					&& x <= unitX && previousX >= unitPreviousX)
				{
					if(unitFromList.positionInMetres.x >= rangeLimitX)
					{
						hit = true;
						hitUnit = unitFromList;
						break;
					}
				}
			}
		}
		
		if(hit)
		{
			SetState(ProjectileState.HIT_TARGET);
			return true;
		}
		
		// Cleared on a miss, so a target from an earlier frame is not carried over.
		_hitUnit = null;
		return false;
	}
	
	public virtual void HitUnit(Unit hitUnit)
	{
		// Each of the shooter's traits adjusts the damage in list order, and the trait effects
		// then see the final figure; with no shooter, the base damage is dealt unchanged.
		int newDamage = damage;
		if(_shooterUnit != null)
		{	
			List<Trait> traits = _shooterUnit.traitList;
			for(int i=0; i<traits.Count; i++)
			{
				newDamage = traits[i].GetAdjustedDamageDealt(hitUnit, newDamage);
			}
			
			for(int i=0; i<traits.Count; i++)
			{
				traits[i].ApplyUnitEffectsToHitUnit(hitUnit, newDamage);
			}
		}

		hitUnit.TakeHit(_shooterUnit, newDamage, _attackType, _positionInMetres.y);
	}
}
