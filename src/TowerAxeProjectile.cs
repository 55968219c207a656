/*
 * Drives a tower-thrown axe with the same homing and landing logic as the tower arrow. Sprite,
 * spin animation and launch values come from AxeProjectile. The spin advances only while the axe
 * is in the air, so a landed axe keeps its ground frame. Y follows a straight line from the launch
 * point to the target's current y, with no frame changes.
 */
using UnityEngine;

/**
 * Tower axe projectile.
 */
public class TowerAxeProjectile : AxeProjectile {
	protected float _startX;
	protected float _startY;
	protected Unit _target;
	/// <summary>
	/// Turns true when the axe lands after its target died; Update then only counts down the fade.
	/// </summary>
	protected bool _hitGround;
	
	public TowerAxeProjectile(Battlefield battlefield, Unit shooter, Unit target) : base(battlefield, shooter)
	{
		_target = target;
		// The lane comes from the target, so a landing snaps to that path's ground y.
		_path = _target.path;
	}

	protected override void Init(Unit shooter)
	{
		// base.Init has to run first because it sets the position that is then saved as the launch
		// point.
		base.Init(shooter);
		_startX = _positionInMetres.x;
		_startY = _positionInMetres.y;
	}

	public override void SetState(ProjectileState state)
	{
		if (state == _state)
			return;
		if (state == ProjectileState.REACHED_MAX_RANGE) {
			// Stored directly so base.SetState does none of its handling for this state.
			_state = state;
		} else {
			base.SetState(state);
		}
	}

	public override void Update(float seconds)
	{
		if (_state == ProjectileState.FLYING && _target.isDead) {
			// if target already died, stop flying and do nothing
			SetState(ProjectileState.REACHED_MAX_RANGE);
		}
		float px = positionInMetres.x;
		switch (_state) 
		{
			case ProjectileState.JUST_SHOT:
			case ProjectileState.FLYING: 
				if (_state == ProjectileState.JUST_SHOT) {
					// The first step is a fixed head start; later steps scale by _speed and
					// seconds.
					px += Unit.DIRECTION_DX[(int)direction] * DEFAULT_MAX_RANGE_FADING_TIME;
					SetState(ProjectileState.FLYING);
				} else {
					px += _speed * Unit.DIRECTION_DX[(int)direction] * seconds;
				}
				// A hit is judged only by passing the target's x heading east; y plays no part.
				if (px >= _target.positionInMetres.x) {
					hitUnit = _target;
					SetState(ProjectileState.HIT_TARGET);
				} else {
					_positionInMetres.x = px;
					CalculateY();
					// Spins only while airborne.
					_axeAnimator.Update(seconds);
				}
				break;
			case ProjectileState.HIT_TARGET: 
				if (hitUnit.isDead || !hitUnit.isAbleToHaveEmbeddedProjectiles
					|| hitUnit.state == UnitState.ATTACKING || hitUnit.state == UnitState.SPECIAL)
				{
					SetState(ProjectileState.GONE);
				} else {
					_fadingCountdown -= seconds;
					if (_fadingCountdown < 0f) {
						SetState(ProjectileState.GONE);
					} else {
						_container.alpha = _fadingCountdown / DEFAULT_FADING_TIME;
					}
				}
				break;
			case ProjectileState.REACHED_MAX_RANGE:
				if (!_hitGround) {
					px += _speed * Unit.DIRECTION_DX[(int)direction] * seconds;
					_positionInMetres.x = px;
					if (px >= _target.positionInMetres.x) {
						_hitGround = true;
						_positionInMetres.y = Unit.PATH_Y[_path];
						_fadingCountdown = DEFAULT_FADING_TIME;
						// The spin animator is no longer updated once the axe lands, so this
						// ground frame stays.
						_axeSprite.SetElementByName("axe_embedded_in_ground");
					} else {
						CalculateY();
						_axeAnimator.Update(seconds);
					}
				} else {
					_fadingCountdown -= seconds;
					if (_fadingCountdown < 0f) {
						SetState(ProjectileState.GONE);
					}
				}
				break;
			case ProjectileState.GONE:
				break;
		}
		// set alpha
		if (_state == ProjectileState.HIT_TARGET || _hitGround) {
			// Fades the axe sprite by the remaining share of DEFAULT_FADING_TIME.
			_axeSprite.alpha = _fadingCountdown / DEFAULT_FADING_TIME;
		}
	}

	/// <summary>
	/// Example: start y 2, target y 1, progress 0.5 gives y 1.5. Progress is re-read from the
	/// moving target each call.
	/// </summary>
	protected void CalculateY()
	{
		float wholeDx = _target.positionInMetres.x - _startX;
		float fullDx = positionInMetres.x - _startX;
		float progress = fullDx / wholeDx;

		float dy = _target.positionInMetres.y - _startY;
		float py = _startY + progress * dy;
		
		_positionInMetres.y = py;
	}
	
}
