/// <summary>
/// Models an arrow that takes its start position, damage, side and path from the shooter, then
/// flies east for GOOD units and west for EVIL ones up to a range limit. The constructor defers to
/// the base class, and the overrides pick direction-specific sprite frames: an embedded frame once
/// it hits, and a two-step frame sequence while it sits at maximum range.
/// </summary>
public class ArrowProjectile : Projectile
{
	protected FSprite _arrowSprite;
	public ArrowProjectile(Battlefield battlefield, Unit shooter) : base(battlefield, shooter)
	{
	}

	override protected void Init(Unit shooter)
	{
		speed = 10;
		_positionInMetres.x = shooter.positionInMetres.x;
		_positionInMetres.y = shooter.positionInMetres.y - 0.1f;
		
		damage = shooter.damage;
		side = shooter.side;
		path = shooter.path;
		
		if(side == UnitAllegiance.GOOD)
		{
			direction = UnitDirection.EAST;
			// Example: a shooter at x = 3 with range 5 gives a limit of 8.2.
			rangeLimitX = _positionInMetres.x + shooter.maximumAttackRange + 0.2f; 
		} 
		else if (side == UnitAllegiance.EVIL)
		{
			direction = UnitDirection.WEST;
			// Mirrored for west: a shooter at x = 10 with range 5 gives 4.8.
			rangeLimitX = this.positionInMetres.x - shooter.maximumAttackRange - 0.2f;
		}
		
		// SetState reads _arrowSprite only for HIT_TARGET, so this call works before the sprite
		// exists.
		this.SetState(ProjectileState.JUST_SHOT);
	}
	
	override protected void BuildContainer()
	{
		base.BuildContainer();
		
		if(this.direction == UnitDirection.EAST)
		{
			this._arrowSprite = UIConstants.BattlefieldSprite("arrow_east");
		}
		else
		{
			this._arrowSprite = UIConstants.BattlefieldSprite("arrow_west");
		}
		
		_arrowSprite.y = -7;
		_container.AddChild(_arrowSprite);
	}
	
	override public void SetState(ProjectileState state)
	{
		// Returning early on a repeated state skips re-running the base transition and the sprite
		// swap.
		if(state == _state)
		{
			return;
		}
		base.SetState(state);
		
		if(_state == ProjectileState.HIT_TARGET)
		{
			if(this.direction == UnitDirection.EAST)
			{
				this._arrowSprite.SetElementByName("arrow_east_embedded");
			}
			else if (this.direction == UnitDirection.WEST)
			{
				this._arrowSprite.SetElementByName("arrow_west_embedded");
			}
		}
	}
	
	override public void Update(float seconds)
	{
		base.Update(seconds);

		switch(_state)
		{
			case ProjectileState.REACHED_MAX_RANGE:
				// Frame "_1" shows while at least 0.1 s of countdown remains and "_2" shows for
				// the rest.
				if(_fadingCountdown < 0.1f)
				{
					if(this._direction == UnitDirection.EAST)
					{
						this._arrowSprite.SetElementByName("tower_arrow_east_2");
					}
					else if (this.direction == UnitDirection.WEST)
					{
						this._arrowSprite.SetElementByName("tower_arrow_west_2");
					}
				}
				else
				{
					if(this._direction == UnitDirection.EAST)
					{
						this._arrowSprite.SetElementByName("tower_arrow_east_1");
					}
					else if (this.direction == UnitDirection.WEST)
					{
						this._arrowSprite.SetElementByName("tower_arrow_west_1");
					}
				}
				// Moves y by 2 m per second here, so a 0.5 s frame adds 1.
				this._positionInMetres.y += 2 * seconds;
				break;
		}
	}
}
