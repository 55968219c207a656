/*
 * Moves a tower-cast fireball toward one chosen unit, homing on its live x and y like the other
 * tower projectiles. It does not stay on a hit: HIT_TARGET turns into GONE on the next Update. If
 * the target dies mid-flight, the fireball flies on to the target's x, drops to the path's ground
 * y, sets off a fire-spark burst and disappears. Its flame animation advances on every Update,
 * whatever the state.
 */
using UnityEngine;

/**
 * Tower fireball projectile.
 */
public class TowerFireballProjectile : FireballProjectile 
{
	protected float _startX;
	protected float _startY;
	protected Unit _shooter;
	protected Unit _target;
	protected bool _hitGround;

	public TowerFireballProjectile(Battlefield battlefield, Unit shooter, Unit target) : base(battlefield, shooter)
	{
		_target = target;
		// The lane comes from the target; it picks both the ground y and the particle manager used
		// on landing.
		_path = _target.path;
	}

	protected override void Init(Unit shooter)
	{
		base.Init(shooter);
		// base.Init sets the position first; it is saved here as the launch point.
		_startX = _positionInMetres.x;
		_startY = _positionInMetres.y;
	}

	public override void SetState(ProjectileState state)
	{
		if (state == _state)
			return;
		if (state == ProjectileState.REACHED_MAX_RANGE) {
			// Skips base.SetState for this state so Update can carry the fireball down to the
			// ground.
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
					// Fixed head start on the first Update; later steps use _speed times seconds.
					px += Unit.DIRECTION_DX[(int)direction] * DEFAULT_MAX_RANGE_FADING_TIME;
					SetState(ProjectileState.FLYING);
				} else {
					px += _speed * Unit.DIRECTION_DX[(int)direction] * seconds;
				}
				if (px >= _target.positionInMetres.x) {
					hitUnit = _target;
					SetState(ProjectileState.HIT_TARGET);
				} else {
					_positionInMetres.x = px;
					CalculateY();
				}
				break;
			case ProjectileState.HIT_TARGET: 
				// No embedding or fade: the hit state lasts one Update.
				SetState(ProjectileState.GONE);
				break;
			case ProjectileState.REACHED_MAX_RANGE:
				if (!_hitGround) {
					px += _speed * Unit.DIRECTION_DX[(int)direction] * seconds;
					_positionInMetres.x = px;
					if (px >= _target.positionInMetres.x) {
						_hitGround = true;
						_positionInMetres.y = Unit.PATH_Y[_path];
						// The burst goes to the EVIL-side manager for this path, at the landing x
						// and ground y.
						_battlefield.GetBloodParticleManger(UnitAllegiance.EVIL, _path).
							AddEvilFireSparkExplosion(px, _positionInMetres.y);
						SetState(ProjectileState.GONE);
					} else {
						CalculateY();
					}
				} 
				break;
			case ProjectileState.GONE:
				break;
		}
		// Runs in every state, GONE included.
		_fireballAnimator.Update(seconds);
	}

	/// <summary>
	/// Straight-line y between the launch y and the target's current y, using the share of
	/// horizontal distance covered.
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
