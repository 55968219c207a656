/*
 * Moves an arrow shot from a tower toward one chosen unit, homing on that unit's live position
 * instead of using a fixed range. Each Update moves x east. CalculateY then places y on a straight
 * line from the launch point to the target's current y, using the share of horizontal distance
 * covered, and changes the sprite frame as that share grows. Reaching the target's x switches to
 * an embedded frame that fades out. If the target dies in flight, the arrow keeps going to the
 * target's x, sticks in the ground line of the target's path, and fades.
 */
using UnityEngine;

/**
 * Tower arrow projectile.
 */
public class TowerArrowProjectile : Projectile {
	/// <summary>
	/// Launch point captured in Init; CalculateY measures progress from here.
	/// </summary>
	protected float _startX;
	protected float _startY;
	protected Unit _target;
	/// <summary>
	/// Set once the arrow lands after its target died; from then on Update only runs down the fade.
	/// </summary>
	protected bool _hitGround;
	protected FSprite _arrowSprite;

	public TowerArrowProjectile(Battlefield battlefield, Unit shooter, Unit target) : base(battlefield, shooter)
	{
		_target = target;
		// Takes the path from the target so a landing uses that lane's ground y.
		_path = _target.path;
	}

	protected override void Init(Unit shooter)
	{
		_speed = 10f;
		_positionInMetres.x = shooter.positionInMetres.x;
		_positionInMetres.y = shooter.positionInMetres.y - .1f;
		_startX = _positionInMetres.x;
		_startY = _positionInMetres.y;
		damage = shooter.damage;
		side = shooter.side;
		direction = UnitDirection.EAST;
		// JUST_SHOT makes the first Update apply a fixed head start instead of a speed step.
		SetState(ProjectileState.JUST_SHOT);
	}

	protected override void BuildContainer() {
		base.BuildContainer();
		_arrowSprite = UIConstants.BattlefieldSprite("tower_arrow_east_0");
		_arrowSprite.y = -7;
		_container.AddChild(_arrowSprite);
	}

	public override void SetState(ProjectileState state)
	{
		// A request for the current state returns early, so the hit frame is not set a second
		// time.
		if (state == _state)
			return;
		if (state == ProjectileState.REACHED_MAX_RANGE) {
			// REACHED_MAX_RANGE is stored directly, skipping base.SetState; Update then drives the
			// flight to the ground itself.
			_state = state;
		} else {
			base.SetState(state);
		}
		if (state == ProjectileState.HIT_TARGET) {
			_arrowSprite.SetElementByName("tower_arrow_east_embedded");
		}
	}

	public override void Update(float seconds)
	{
		if (_state == ProjectileState.FLYING && _target.isDead) {
			// if target already died, keep flying and land on the ground
			SetState(ProjectileState.REACHED_MAX_RANGE);
		}
		float px = positionInMetres.x;
		switch (_state) 
		{
			case ProjectileState.JUST_SHOT:
			case ProjectileState.FLYING: 
				if (_state == ProjectileState.JUST_SHOT) {
					// The first step does not depend on seconds or _speed. Later steps are _speed
					// times the direction step times seconds: 10 × 1 × 0.02 = 0.2 for a 0.02 s
					// frame with a step of 1.
					px += Unit.DIRECTION_DX[(int)direction] * DEFAULT_MAX_RANGE_FADING_TIME;
					SetState(ProjectileState.FLYING);
				} else {
					px += _speed * Unit.DIRECTION_DX[(int)direction] * seconds;
				}
				// The >= test assumes eastward flight. Passing the target's x in one step counts
				// as a hit, and x stays at its last value.
				if (px >= _target.positionInMetres.x) {
					hitUnit = _target;
					SetState(ProjectileState.HIT_TARGET);
				} else {
					_positionInMetres.x = px;
					CalculateY();
				}
				break;
			case ProjectileState.HIT_TARGET: 
				// The embedded arrow disappears at once if the unit is dead, cannot hold
				// projectiles, or is attacking or using its special.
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
						_arrowSprite.SetElementByName("tower_arrow_east_embedded_in_ground");
					} else {
						CalculateY();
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
			_arrowSprite.alpha = _fadingCountdown / DEFAULT_FADING_TIME;
		}
	}

	/// <summary>
	/// The total distance is re-read from the target each call, so a moving target changes the
	/// share. Example: start x 0, target x 4, arrow x 3 gives progress 0.75 and frame 3. At 0.1 or
	/// less the frame is left unchanged.
	/// </summary>
	protected void CalculateY()
	{
		float wholeDx = _target.positionInMetres.x - _startX;
		float fullDx = positionInMetres.x - _startX;
		float progress = fullDx / wholeDx;
		
		float dy = _target.positionInMetres.y - _startY;
		float py = _startY + progress * dy;
		
		if (progress > .6f) {
			_arrowSprite.SetElementByName("tower_arrow_east_3");
		} else if (progress > .3f) {
			_arrowSprite.SetElementByName("tower_arrow_east_2");
		} else if (progress > .1f) {
			_arrowSprite.SetElementByName("tower_arrow_east_1");
		}

		_positionInMetres.y = py;
	}
	
}
