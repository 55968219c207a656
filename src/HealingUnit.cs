/*
 * Defines a unit that both heals allies and fights enemies, running its own state machine in
 * Update. Each Update advances traits and unit effects first, then acts according to state.
 * SelectTarget scans the battlefield for the first wounded ally in heal range, which enters
 * SPECIAL, or enemy in attack range, which enters ATTACKING. Each action state counts down the
 * shared _hittingCountdown to fire Heal or Hit, and selects again when the target becomes invalid
 * or the animation ends. Init is empty, so heal amount, range and delay stay zero unless a
 * subclass or caller sets them.
 */
using UnityEngine;

/// <summary>
/// A unit that heals wounded allies in its heal range and
/// attacks enemies in its attack range.
/// </summary>
public class HealingUnit : Unit
{
	protected int _healAmount;
	protected float _healRange;
	protected float _healingDelay;
	
	public HealingUnit(Battlefield battlefield) : base(battlefield) {}
	
	protected override void Init() {}



	/**
	 * Healing properties:
	 */
	public int healAmount
	{
		get {return _healAmount;}
		set {_healAmount = value;}
	}
	public float healRange
	{
		get {return _healRange;}
		set {_healRange = value;}
	}
	public float healingDelay
	{
		get {return _healingDelay;}
		set {_healingDelay = value;}
	}
	
    /**
     * Updates the behaviour of the unit.
     */
	public override float Update(float seconds)
	{		
		UpdateTraits(seconds);
		UpdateUnitEffects(seconds);
		
		// Dead units keep the raw time, so dying and decomposing are not passed through
		// GetAdjustedUpdateTime. For live units the adjusted value is used below and is also what
		// the method returns.
		if (!isDead) seconds = GetAdjustedUpdateTime(seconds);
		
		if (state == UnitState.STANDING)
		{
			// Check next target.
			SelectTarget();
		}
		else if (state == UnitState.MOVING)
		{
			// Update animator.
			_currentAnimator.Update(seconds);
			
			// Check next target.
			bool targetSelected = SelectTarget();
			// The unit walks only when no target was found; for example, speed 2.0 over 0.1
			// seconds moves it 0.2 along the DIRECTION_DX of its facing.
			if (!targetSelected)
			{
				// Walk.
				SetPositionInMetres(positionInMetres.x + speed * DIRECTION_DX[(int) direction] * seconds);
			}
		}
		else if (state == UnitState.SPECIAL)
		{
			if (!IsCurrentAttackTargetValid())
			{
				// Try another target.
				bool targetSelected = SelectTarget();
				if (!targetSelected)
				{
					state = defaultState;
				}
			}
			else
			{			
				// The countdown runs only while it is positive. When it crosses zero it is
				// refilled from _healingDelay before Heal, so with a delay of 1.0 and steps of 0.4
				// the heal fires on the third step (1.0, 0.6, 0.2, -0.2) and then repeats.
				if (_hittingCountdown > 0.0f)
				{
					_hittingCountdown -= seconds;
					if (_hittingCountdown <= 0.0f)
					{
						_hittingCountdown = _healingDelay;
						Heal();
					}
				}
				
				// When the animation ends, the target is chosen again, which also resets the
				// countdown. With no target left, the unit returns to defaultState.
				if (_currentAnimator.IsFinished())
				{
					// Try another target.
					bool targetSelected = SelectTarget();
					if (!targetSelected)
					{
						state = defaultState;
					}
				}
				else
				{
					// Update animation.
					_currentAnimator.Update(seconds);
				}
			}
		}
		else if (state == UnitState.ATTACKING)
		{
			if (!IsCurrentAttackTargetValid())
			{
				// Try another target.
				bool targetSelected = SelectTarget();
				if (!targetSelected)
				{
					state = defaultState;
				}
			}
			else
			{			
				// The same countdown as for healing, but refilled from _hittingDelay and calling
				// Hit.
				if (_hittingCountdown > 0.0f)
				{
					_hittingCountdown -= seconds;
					if (_hittingCountdown <= 0.0f)
					{
						_hittingCountdown = _hittingDelay;
						Hit();
					}
				}
				
				if (_currentAnimator.IsFinished())
				{
					// Try another target.
					bool targetSelected = SelectTarget();
					if (!targetSelected)
					{
						state = defaultState;
					}
				}
				else
				{
					// Update animation.
					_currentAnimator.Update(seconds);
				}
			}
		}
		else if (state == UnitState.DYING)
		{
			// Update animation.
			_currentAnimator.Update(seconds);
			if (_currentAnimator.IsFinished())
			{
				// Start decomposing.
				state = UnitState.DECOMPOSING;
			}
		}
		else if (state == UnitState.DECOMPOSING)
		{
			// Update counter.
			_decomposingCountdown -= seconds;
			// The test is strict, so a countdown of exactly zero lasts one more update before the
			// unit is GONE.
			if (_decomposingCountdown < 0.0f)
			{
				// Completely destroy.
				state = UnitState.GONE;
			}
		}
		
		return seconds;
	}
	
	public override bool SelectTarget()
	{
		bool targetSelected = false;
		// Scans in list order and stops at the first match, so the chosen unit is the earliest in
		// unitList, not the nearest. For each unit the heal test comes before the attack test.
		// Both cannot match, because one needs the same side and the other a different side.
		for (int i = 0; i < _battlefield.unitList.Count; i++)
		{
			Unit next = _battlefield.unitList[i];
			if (next != this && next.isAttackable)
			{
				if (next.isHealable && side == next.side && !next.isDead && next.health < next.maxHealth)
				{
					if (TargetInHealRange(next))
					{
						state = UnitState.SPECIAL;
						attackTarget = next;
						targetSelected = true;
						// The countdown starts at the full delay, so the first heal comes one
						// whole delay after selection.
						_hittingCountdown = _healingDelay;
						break;
					}
				}
				if (side != next.side && !next.isDead)
				{
					if (TargetInRange(next))
					{
						state = UnitState.ATTACKING;
						attackTarget = next;
						targetSelected = true;
						_hittingCountdown = _hittingDelay;
						break;
					}
				}
			}
		}
		// A false result leaves state and attackTarget unchanged.
		return targetSelected;
	}
	
	/// <summary>
	/// Only units ahead in the facing direction count. Facing east at x 3.0 with range 2.0, a
	/// target at 4.5 (delta 1.5) qualifies; one at 3.0 (delta 0) or behind does not.
	/// </summary>
	protected  bool TargetInHealRange(Unit target)
	{
		if (direction == UnitDirection.EAST)
		{
			// Moving to the east.
			float deltaX = target.positionInMetres.x - positionInMetres.x;
			return (deltaX > 0.0f && deltaX <= _healRange);
		}
		else
		{
			// Moving to the west.
			float deltaX = positionInMetres.x - target.positionInMetres.x ;
			return (deltaX > 0.0f && deltaX <= _healRange);
		}
	}
	public void Heal()
	{
		// The healing is applied through EffectsManager with healAmount, not by changing the
		// target's health here.
		EffectsManager.ApplyHealingEffect(attackTarget, healAmount, 1.2f);
	}
	protected bool IsCurrentAttackTargetValid()
	{
		bool invalid = true;
		if (_state == UnitState.SPECIAL)
		{
			// In SPECIAL, a target at full health is also invalid, which ends the healing once the
			// ally reaches maxHealth.
			invalid = attackTarget == null || attackTarget.isDead || !attackTarget.isAttackable 
				|| !TargetInHealRange(attackTarget) || attackTarget.health == attackTarget.maxHealth;
		}
		else
		{
			invalid = attackTarget == null || attackTarget.isDead || !attackTarget.isAttackable 
				|| !TargetInRange(attackTarget);
		}
		return !invalid;
	}
	/// <summary>
	/// Sets the countdown from the delay that matches the current state: healingDelay in SPECIAL,
	/// hittingDelay otherwise.
	/// </summary>
	protected void startAttack()
	{
		if (_state == UnitState.SPECIAL)
		{
			_hittingCountdown = healingDelay;
		}
		else
		{
			_hittingCountdown = hittingDelay;
		}
	}
}
