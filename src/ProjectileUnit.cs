/*
 * Base for ranged units that replaces the standard unit update. These units pick targets while
 * standing or walking, and while attacking they release one projectile per attack-animation loop
 * after a set delay. StartAttack arms the countdown, and Update counts it down and fires through
 * CreateProjectile and DoShootProjectileEffects. A finished animation rearms the countdown and
 * rewinds.
 */
using UnityEngine;

public abstract class ProjectileUnit : Unit
{
    protected float _projectileLoosedDelay;
    protected float _projectileLoosedDelayCountdown;

    public ProjectileUnit(Battlefield battlefield) : base(battlefield)
    {
    }
	
	protected override void Init()
	{
		_attackType = UnitAttackType.ARROW;
	}
	
	public override float Update (float seconds)
	{
		UpdateTraits(seconds);
		UpdateUnitEffects(seconds);
		
		if(!isDead)
		{		
			seconds = GetAdjustedUpdateTime(seconds);
		}
		
		if(state == UnitState.STANDING)
		{
			bool hasTarget = SelectTarget();

			if(hasTarget)
			{
				StartAttack();
			}
		}		
		else if(state == UnitState.MOVING)
		{
			_currentAnimator.Update(seconds);
				
			bool hasTarget = SelectTarget();
			
			if(!hasTarget)
			{
				// Moves only when no target is selected, so the unit halts as soon as it finds
				// one.
				float deltaX = (speed * Unit.DIRECTION_DX[(int) direction] * seconds);
				SetPositionInMetres(positionInMetres.x + deltaX);
			}
		}
		else if(state == UnitState.ATTACKING)
		{
			if(!IsCurrentAttackTargetValid())
			{
				bool hasTarget = SelectTarget();
				if(!hasTarget)
				{
					state = defaultState;
				}
			}
			else
			{
				if(_projectileLoosedDelayCountdown > 0)
				{
					_projectileLoosedDelayCountdown -= seconds;
					// The shot fires once, on the frame the countdown crosses zero; the countdown
					// then stays at or below zero until the animation loop ends and rearms it.
					if(_projectileLoosedDelayCountdown <= 0)
					{
						Projectile t = CreateProjectile();						
						battlefield.AddProjectile(t);
						
						DoShootProjectileEffects();
					}
				}
							
				if(_currentAnimator.IsFinished())
				{
					// With a 0.4 s delay, each loop fires 0.4 s after it restarts.
					_projectileLoosedDelayCountdown = projectileLoosedDelay;
						
					_currentAnimator.Rewind();
				}
				else
				{
					_currentAnimator.Update(seconds);
				}
			}
		}
		else if(state == UnitState.DYING)
		{
			_currentAnimator.Update(seconds);
			
			if(_currentAnimator.IsFinished())
			{
				state = UnitState.DECOMPOSING;
			}
		}
		else if(state == UnitState.DECOMPOSING)
		{
			_decomposingCountdown -= seconds;
			
			// Fades the whole unit linearly as the decomposing countdown runs out.
			_container.alpha = _decomposingCountdown / DECOMPOSING_TIME;
			
			if(_decomposingCountdown <= 0)
			{
				state = UnitState.GONE;
			}
		}
		
		return seconds;
	}
	
	protected override void StartAttack()
	{
		_projectileLoosedDelayCountdown = _projectileLoosedDelay;
	}

    public float projectileLoosedDelay
    {
        get { return _projectileLoosedDelay; }
        set { _projectileLoosedDelay = value; }
    }
	
	public abstract Projectile CreateProjectile();
	
	public abstract void DoShootProjectileEffects();
}
