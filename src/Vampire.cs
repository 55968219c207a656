/*
 * Runs an EVIL-side unit that starts beyond the far end at widthInMetres, walks west, and on each
 * Update steps a state machine through STANDING, MOVING, ATTACKING, SPECIAL, DYING and
 * DECOMPOSING. SelectTarget picks either a bite, aimed at a red-blooded enemy in range on the path
 * one below its own, or a regular attack on the first other enemy in range, and it writes both
 * state and attackTarget. StartAttack must follow a successful SelectTarget, because it reads that
 * state to choose the first countdown. Hit fires when _hittingCountdown crosses zero: a regular
 * hit strikes every eligible enemy in reach, and a bite sends doubled damage to EffectsManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class Vampire : Unit
{
	// graphics
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	protected static FSpriteAnimation BITING_ANIMATION;
	
	// attack delay of the special bite attack
	protected const float BITING_DELAY = 0.6f;
	
	// helper list
	protected List<Unit> _hitList;
	
	static Vampire()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("vlad_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame("vlad_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("vlad_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("vlad_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("vlad_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("vlad_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame("vlad_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame("vlad_moving_w_7", 0.1f);
		
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("vlad_attacking_w_11", 0.1f);

		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("vlad_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_1", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_2", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_3", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_4", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_5", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_6", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_7", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_8", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_9", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_10", 0.1f);
		DYING_ANIMATION.AddFrame("vlad_dying_w_11", 0.1f);

		BITING_ANIMATION = new FSpriteAnimation();
		BITING_ANIMATION.AddFrame("vlad_biting_w_0", 0.1f);
		BITING_ANIMATION.AddFrame("vlad_biting_w_1", 0.1f);
		BITING_ANIMATION.AddFrame("vlad_biting_w_2", 0.1f);
		BITING_ANIMATION.AddFrame("vlad_biting_w_3", 0.1f);
		BITING_ANIMATION.AddFrame("vlad_biting_w_4", 0.1f);
		// This frame is held for 1.0 s instead of 0.1 s. Frames 0 to 4 take 0.5 s in total, so at
		// normal speed the 0.6 s BITING_DELAY runs out during this hold.
		BITING_ANIMATION.AddFrame("vlad_biting_w_5", 1.0f);
		BITING_ANIMATION.AddFrame("vlad_biting_w_6", 0.1f);
		BITING_ANIMATION.AddFrame("vlad_biting_w_7", 0.1f);
		// The sequence ends on frame 0 again, so the last picture before a rewind is the same as
		// the first. The whole bite takes 0.8 + 1.0 = 1.8 s of frame time.
		BITING_ANIMATION.AddFrame("vlad_biting_w_0", 0.1f);
	}
	
	public Vampire(Battlefield battlefield) : 
		base(battlefield)
	{
		// The same list is reused by every regular hit and cleared at the start of each one.
		_hitList = new List<Unit>();
	}
	
	protected override void Init()
	{
		SetInitialPositionInMetres(_battlefield.widthInMetres + 1.0f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		
		maximumAttackRange = 0.6f;
		damage = 10;
		hittingDelay = 0.9f;
		
		maxHealth = 200;
		
		speed = 1.0f;
		
		attackType = UnitAttackType.BLUNT;
		
		bloodType = UnitBloodType.RED;
		
		// Integer Random.Range excludes its upper bound, so path is 1, 2 or 3. A Vampire on path 1
		// can bite only targets on path 0.
		path = UnityEngine.Random.Range(1, 4);
		
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer()
	{
		base.BuildContainer();
		
		// build animators
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = new FSpriteAnimator(BITING_ANIMATION, 1);
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
	
		// main sprite
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		
		// set sprite to animators for updates
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_specialAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}		
	
    /*
     * HIT
     * Invoked when a unit hits an enemy.
     */    
    public override void Hit()
    {
		// Targets are gathered in a first pass and damaged in a second, so no TakeHit call happens
		// while unitList is being looped over.
		if (state == UnitState.ATTACKING) // regular attack
		{
			// collect all new hits
			_hitList.Clear();
			for (int i = 0; i < _battlefield.unitList.Count; i++)
			{
				Unit currentUnit = _battlefield.unitList[i];
				if (currentUnit.side != side &&
					currentUnit.isAttackable &&
					!currentUnit.isDead)
				{
					// A positive distance means the enemy has a smaller x. With range 0.6 and the
					// Vampire at 5.0, an enemy at 4.5 is hit, but one at 5.2 (distance -0.2) or
					// 4.2 (distance 0.8) is not. Path is not checked here.
					float distance = positionInMetres.x - currentUnit.positionInMetres.x;
					if (distance >= 0 && distance <= maximumAttackRange) 
					{
						_hitList.Add(currentUnit);
					}
				}
			}
			
			// do the damage to all hit units
			for (int i = 0; i < _hitList.Count; i++)
			{
				_hitList[i].TakeHit(this, damage, attackType);	
			}
		}
		else if (state == UnitState.SPECIAL) // bite
		{
			// Only attackTarget is bitten, and it is passed twice the current damage, e.g. 20 at
			// rank 0.
			EffectsManager.ApplyVampireEffect(attackTarget, this, damage*2, 1.0f);
		}
    }

	protected override void PlayDeathSound()
	{
		_battlefield.PlaySoundAt("sounds/vampire_death", positionInMetres.x, 1.0f);
	}
	
	public override void SetRank(int rank)
	{
		base.SetRank(rank);
		// Stats grow linearly with rank: once _rank is 2, damage is 30 and maxHealth is 600. At
		// rank 0 they equal the Init values of 10 and 200.
		damage = 10 * (_rank+1);
		maxHealth = 200 * (_rank+1);
	}	
	
    /*
     * UPDATE
     * Update according to the current state of the unit.
     */
    public override float Update(float seconds)
    {
		// update the buff and debuff timers
		UpdateTraits(seconds);
		// Traits and effects tick on real elapsed time; only the state machine below uses the
		// adjusted time.
		UpdateUnitEffects(seconds);
		
		if (!isDead)
		{
			// A dead unit keeps the unadjusted time, so dying and fading run at normal pace.
			seconds = GetAdjustedUpdateTime(seconds);
		}
		
		if (state == UnitState.STANDING)
		{
			bool foundTarget = SelectTarget();

			if (foundTarget)
				StartAttack();
		}
		else if (state == UnitState.MOVING)
		{
			_currentAnimator.Update(seconds);

			bool foundTarget = SelectTarget();
			
			// With no target found, the Vampire moves speed metres per second along DIRECTION_DX
			// for its direction, e.g. 0.5 m over a 0.5 s update at speed 1.0.
			if (foundTarget)
				StartAttack();
			else
				SetPositionInMetres(positionInMetres.x + speed * DIRECTION_DX[(int)direction] * seconds);
		}
		// attacking
		else if (state == UnitState.ATTACKING)
		{
			// When the target is no longer valid, SelectTarget may switch to another target, or
			// even change the state to SPECIAL. The unit returns to defaultState only if nothing
			// is found.
			if (!IsCurrentAttackTargetValid())
			{
				bool foundTarget = SelectTarget();
				
				if (!foundTarget)
					state = defaultState;
			}
			else
			{
				// The countdown is decremented only while it is positive, so Hit fires once per
				// cycle, on the update where it crosses zero. For example, with a delay of 0.9 and
				// 0.5 s updates it goes 0.9, 0.4, -0.1, and the hit lands on the second update.
				if (_hittingCountdown > 0)
				{
					_hittingCountdown -= seconds;
					if (_hittingCountdown <= 0)
						Hit();
				}
					
				if (_currentAnimator.IsFinished())
				{	
					_hittingCountdown = _hittingDelay;
					_currentAnimator.Rewind();
				}
				else
				{          
					_currentAnimator.Update(seconds);
				}
			}
		}
		// biting
		else if (state == UnitState.SPECIAL)
		{
			if (!IsCurrentAttackTargetValid())
			{
				bool foundTarget = SelectTarget();
				
				if (!foundTarget)
					state = defaultState;
			}
			else
			{
				// This is the same cycle as the regular attack, but it reloads with BITING_DELAY,
				// so each bite lands 0.6 s into its cycle.
				if (_hittingCountdown > 0)
				{
					_hittingCountdown -= seconds;
					if (_hittingCountdown <= 0)
						Hit();
				}
					
				if (_currentAnimator.IsFinished())
				{	
					_hittingCountdown = BITING_DELAY;
					_currentAnimator.Rewind();
				}
				else
				{          
					_currentAnimator.Update(seconds);
				}
			}
		}
        else if (state == UnitState.DYING)
        {
            _currentAnimator.Update(seconds);
            if (_currentAnimator.IsFinished())
                state = UnitState.DECOMPOSING;
        }
        else if (state == UnitState.DECOMPOSING)
        {
            _decomposingCountdown -= seconds;
            // Alpha falls linearly with the remaining time: with half of DECOMPOSING_TIME left it
            // is 0.5.
            _container.alpha = _decomposingCountdown/DECOMPOSING_TIME;
            if (_decomposingCountdown <= 0)
                state = UnitState.GONE;
        }

		return seconds;
	}

	public override bool SelectTarget()
	{
		bool foundTarget = false;

		// get all targets
		List<Unit> targetList = _battlefield.unitList;

		bool foundBloodTarget = false;		
		bool foundRegularTarget = false;		
		Unit regularAttackTarget = null;
		
		// check if the vampire is stunned or unable to attack
		bool vampireCanAttack = true;
		
		// If any single effect has isDisablingAttack set, the search is skipped and false is
		// returned, with state and attackTarget left unchanged.
		for (int i = 0; i < unitEffectList.Count; i++)
		{
			UnitEffect unitEffect = unitEffectList[i];
			
			if (unitEffect.isDisablingAttack)
			{
				vampireCanAttack = false;
				break;
			}
		}
		
		if (vampireCanAttack)
		{
			for (int i = 0; i < targetList.Count; i++)
			{
				Unit target = targetList[i];
				
				// all conditions for a valid target: 
				// - is attackable
				// - is not dead
				// - is within range
				if (target != this &&
					target.isAttackable &&
					target.side != side &&
					!target.isDead &&
					TargetInRange(target))
				{
					// the vampire now checks for a red enemy walking below its own path (lower by one)
					// that's because it is logically weaker and can be eaten
					// also holy check - no point in biting creatures that cannot bleed, they will not heal the vampire
					if (target.path == path - 1 &&
						target.bloodType == UnitBloodType.RED)
					{
						if (state != UnitState.SPECIAL) // change to special only on the first spot
							state = UnitState.SPECIAL;
						// Finding a bite target ends the scan at once, so it wins over any regular
						// target found earlier in the list.
						attackTarget = target;
						foundBloodTarget = true;
						break;
					}
					else
					{
						// Only the first regular target in unitList order is kept.
						if (foundRegularTarget == false)
						{
							foundRegularTarget = true;
							regularAttackTarget = target;							
						}
					}
				}
			}
			
			if (foundBloodTarget)
			{
				foundTarget = true;
			}
			else if (foundRegularTarget)
			{
				if (state != UnitState.ATTACKING) // to reset hitting countdown
					state = UnitState.ATTACKING;
				attackTarget = regularAttackTarget;
				foundTarget = true;
			}
		}
		
		return foundTarget;
	}	

    /*
     * STARTATTACK
     * The vampire has a different initial hitting delay on special attack (throat tearing).
     */
    protected override void StartAttack()
    {
		// The else branch covers any state other than ATTACKING, in practice SPECIAL as just set
		// by SelectTarget, and gets the 0.6 s BITING_DELAY.
		if (state == UnitState.ATTACKING) // regular attack
		{
			_hittingCountdown = _hittingDelay;
		}
		else // tearing
		{
			_hittingCountdown = BITING_DELAY;
		}
    }	
}
