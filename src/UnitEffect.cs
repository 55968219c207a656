/*
 * Base for timed effects on a unit. It holds the target, an id and an age measured against maxAge.
 * It also offers neutral hooks that subclasses override for time scaling, damage scaling, tint,
 * overlay and icon. Both the maxAge and age setters recompute isAlive, so aging in Update or
 * lengthening in Extend changes liveness without a separate check.
 */
using UnityEngine;

public class UnitEffect {
	
	/// <summary>
	/// Sentinel for no time limit: the effect stays alive at any age.
	/// </summary>
	public const float MAX_AGE_UNLIMITED = -1;
	
	protected int _id;
	protected Unit _target;
	protected Unit _source;
	
	protected float _maxAge;
	protected float _age;
	
	protected bool _isAlive;
	protected bool _isDisablingAttack;
	
	public UnitEffect(Unit target) {
		_target = target;
		// maxAge is set while _age is still 0, so the recompute leaves the effect alive.
		maxAge = MAX_AGE_UNLIMITED;
		age = 0f;
		isDisablingAttack = false;
	}
	
	public int id {
		get { return _id; }
	}
	
	public Unit target {
		get { return _target; }
		set { _target = value; }
	}
	
	public Unit source {
		get { return _source; }
		set { _source = value; }
	}
	
	public virtual void Update(float seconds) {
		age += seconds;
	}
	
	public float maxAge {
		get { return _maxAge; }
		set { _maxAge = value;
			if (_maxAge == MAX_AGE_UNLIMITED) {
				_isAlive = true;
			} else if (_age > _maxAge) {
				_isAlive = false;
			} else {
				_isAlive = true;
			}
		}
	}
	
	public float age {
		get { return _age; }
		set { _age = value; 
			if (_maxAge == MAX_AGE_UNLIMITED) {
				_isAlive = true;
			} else if (_age > _maxAge) {
				_isAlive = false;
			} else {
				_isAlive = true;
			}			
		}
	}
	
	/// <summary>
	/// Returns 0 for unlimited effects and clamps to 1, so age 1.5 of maxAge 1 gives 1.
	/// </summary>
	public float GetAgeFraction() {
		float fraction = 0f;
		if (_maxAge != MAX_AGE_UNLIMITED) {
			fraction = _age / _maxAge;
			if (fraction > 1f) {
				fraction = 1f;
			}
		}
		return fraction;
	}
	
	public bool isAlive {
		get { return _isAlive; }
	}
	
	public bool isDisablingAttack {
		get { return _isDisablingAttack; }
		set { _isDisablingAttack = value; }
	}
	
	public virtual float GetAdjustedUpdateTime(float seconds) {
		return seconds;
	}
	
	public virtual int GetAdjustedDamage(int damage) {
		return damage;
	}
	
	/// <summary>
	/// Black adds nothing to the unit's colour.
	/// </summary>
	public static Color NO_ADDITIVE_COLOR = new Color(0f, 0f, 0f, 1f);
	
	public virtual Color GetAdditiveColor() {
		return NO_ADDITIVE_COLOR;
	}
	
	public virtual FContainer GetOverlayContainer() {
		return null;
	}
	
	public virtual string GetIconElementName() {
		return null;
	}
	
	/// <summary>
	/// Only lengthens, never shortens. With maxAge 2, age 1.5 and duration 1, maxAge becomes 2.5;
	/// duration 0.3 changes nothing. Unlimited effects stay unlimited.
	/// </summary>
	public void Extend(float duration) {
		if (_maxAge != MAX_AGE_UNLIMITED) {
			float timeLeft = maxAge - age;
			if (timeLeft < duration) {
				maxAge = age + duration;
			}
		}
	}
}
