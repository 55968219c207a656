using UnityEngine;

public class PenetratingArrowProjectile : ArrowProjectile
{
	/// <summary>
	/// Extra units the arrow can pass through. Each HIT_TARGET with a positive count decrements it
	/// and keeps the arrow flying, so a penetration of 2 hits three units and stops at the third.
	/// </summary>
	protected int _penetration;

	public PenetratingArrowProjectile (Battlefield battlefield, Unit shooter) : base(battlefield, shooter)
	{

	}
	
	/// <summary>
	/// Chains to the two-argument constructor, so base setup runs before the count is stored.
	/// </summary>
	public PenetratingArrowProjectile (Battlefield battlefield, Unit shooter, int penetration) : this(battlefield, shooter)
	{
		_penetration = penetration;
	}

	public int penetration {
		get { return _penetration; }
		set { _penetration = value; }
	}

	/// <summary>
	/// Sets the flight limit 1.2 metres beyond the shooter's maximum attack range, in the side's
	/// direction. For example, with x=10 and range 5, the limit is 16.2 for GOOD and 3.8 for EVIL.
	/// </summary>
	protected override void Init(Unit shooter) 
	{
		base.Init(shooter);
		if (side == UnitAllegiance.GOOD) {
			rangeLimitX = _positionInMetres.x + shooter.maximumAttackRange + 1.2f;
		} else if (side == UnitAllegiance.EVIL) {
			rangeLimitX = positionInMetres.x - shooter.maximumAttackRange - 1.2f;
		}
	}

	public override void SetState (ProjectileState state)
	{
        // Repeated requests for the current state are ignored.
        if (state == _state)
        {
            return;
        }

        switch (state)
		{
			case ProjectileState.FLYING:
				_state = ProjectileState.FLYING;
				break;
			case ProjectileState.HIT_TARGET:
				// On a penetrating hit the unit is damaged, but position, path and container are
				// left unchanged, so the arrow keeps going.
				if (_penetration > 0) {
					_penetration--;
					HitUnit(_hitUnit);
					_state = ProjectileState.FLYING;
				} else {
					// On the final hit the arrow snaps to the target's x and path before damage is
					// applied.
					_positionInMetres.x = _hitUnit.positionInMetres.x;
					_path = _hitUnit.path;
	                HitUnit(_hitUnit);

	                _fadingCountdown = DEFAULT_FADING_TIME;
	                _container.RemoveFromContainer();

	                if (_hitUnit.isAbleToHaveEmbeddedProjectiles)
	                {
	                    _hitUnit.EmbedProjectile(this);
	                    // Zeroing x and subtracting the target's container y places the embedded
	                    // arrow relative to the target.
	                    _container.x = 0;
	                    _container.y -= _hitUnit.container.y;
	                    _state = ProjectileState.HIT_TARGET;
	                }
	                else
	                {
	                    _state = ProjectileState.GONE;
	                }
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
  
  		//Reset sprite if projectile embeds in target
        if (_state == ProjectileState.HIT_TARGET)
        {
            // Only an embedding hit switches the sprite; a penetrating hit returns to FLYING and
            // keeps the normal sprite.
            if (direction == UnitDirection.EAST)
            {
                _arrowSprite.SetElementByName("arrow_east_embedded");
            }
            else if (direction == UnitDirection.WEST)
            {
                _arrowSprite.SetElementByName("arrow_west_embedded");
            }
        }
	}

}
