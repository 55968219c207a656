/*
 * Drives a melee-and-ranged ally that walks forward and fights with two attacks. The kick hits
 * enemies just ahead and knocks them back; shurikens are thrown at enemies further away. Each
 * Update tick runs a state machine over STANDING, MOVING, ATTACKING, SPECIAL, DYING and
 * DECOMPOSING. SelectTarget picks the target and sets the state: SPECIAL for a kick, ATTACKING for
 * a shuriken. StartAttack then reads that state to load the damage, the attack type and a
 * countdown. Update spends the countdown, firing Hit or CreateProjectile when it runs out.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class Assassin : ProjectileUnit
{
	/// <summary>
	/// The animations are static, so every Assassin shares one frame list, and the static
	/// constructor builds them once.
	/// </summary>
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation KICKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	/// <summary>
	/// The kick reaches 0.6 m ahead and lands 0.65 s after the attack starts, partway through the
	/// 1.2 s kicking animation (12 frames × 0.1 s).
	/// </summary>
	protected const float KICK_RANGE = 0.6f;
	protected const int KICK_DAMAGE = 6;
	protected const float KICK_HITTING_DELAY = 0.65f;

	/// <summary>
	/// The shuriken is released 0.35 s into the 0.6 s throwing animation (12 frames × 0.05 s).
	/// </summary>
	protected const float SHURIKEN_RANGE = 4f;
	protected const int SHURIKEN_DAMAGE = 4;
	protected const float SHURIKEN_DELAY = 0.35f;

	static Assassin()
	{		
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_0", 0.1f );
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_1", 0.1f );
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_2", 0.1f );
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_3", 0.1f );
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_4", 0.1f );
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_5", 0.1f );
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_6", 0.1f );
		MOVING_ANIMATION.AddFrame( "black_ninja_moving_e_7", 0.1f );
			
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame( "black_ninja_attacking_e_0", 0.05f);
		// The throw sequence opens on the first kicking frame, then continues with throwing frames
		// 1 to 11.
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_1", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_2", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_3", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_4", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_5", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_6", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_7", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_8", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_9", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_10", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "black_ninja_throwing_e_11", 0.05f );

		
		KICKING_ANIMATION = new FSpriteAnimation();
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_0", 0.1f);
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_1", 0.1f);
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_2", 0.1f);
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_3", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_4", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_5", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_6", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_7", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_8", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_9", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_10", 0.1f );
		KICKING_ANIMATION.AddFrame( "black_ninja_attacking_e_11", 0.1f );

		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_1", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_2", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_3", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_4", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_5", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_6", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_7", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_8", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_9", 0.1f );
		DYING_ANIMATION.AddFrame( "black_ninja_dying_e_10", 0.1f );
	}

    public Assassin(Battlefield battlefield) : base(battlefield) {}

	protected override void Init()
	{
		base.Init();
        
        SetInitialPositionInMetres( -1);
		side = UnitAllegiance.GOOD;
		// maximumAttackRange is the shuriken reach, and the kick uses its own 0.6 m test. Any base
		// range check against this field therefore allows the farther shuriken distance.
		maximumAttackRange = SHURIKEN_RANGE;
		hittingDelay = KICK_HITTING_DELAY;
		maxHealth = 70;
		speed = 2.5f;
		// This is only the starting value, because StartAttack overwrites attackType on every
		// attack (ARROW for shurikens, BLUNT for kicks).
		attackType = UnitAttackType.BLADED;
		
		projectileLoosedDelay = SHURIKEN_DELAY;

		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		
		// All four animators drive the same _mainSprite, so switching the current animator swaps
		// which frames that sprite shows.
		_movingAnimator = new FSpriteAnimator( MOVING_ANIMATION );
		_attackingAnimator = new FSpriteAnimator( ATTACKING_ANIMATION, 1 );
		_specialAnimator = new FSpriteAnimator( KICKING_ANIMATION, 1 );
		_dyingAnimator = new FSpriteAnimator( DYING_ANIMATION, 1 );
		
		_mainSprite = UIConstants.BattlefieldSprite( _movingAnimator.GetCurrentFrame() );
		_unitLayer.AddChild( _mainSprite );
		
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_specialAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override float Update( float seconds )
	{
		UpdateTraits( seconds );
		UpdateUnitEffects( seconds );
		
		// Only living units get the adjusted time; once isDead is set, the dying and decomposing
		// steps run on the raw frame time.
		if (!isDead) seconds = GetAdjustedUpdateTime(seconds);
		
		if (_state == UnitState.STANDING)
		{
			// A standing unit never moves; it only waits for SelectTarget to find something and
			// then starts that attack.
			bool newTargetWasFound = SelectTarget();
			
			if (newTargetWasFound) StartAttack();
		}
		else if (state == UnitState.MOVING)
		{
			_currentAnimator.Update( seconds );
			
			bool newTargetWasFound = SelectTarget();
				
			if (newTargetWasFound) {
				StartAttack();
			}
			else {
				// With speed 2.5 and a 0.1 s tick, the unit moves 0.25 m times the direction's
				// DIRECTION_DX entry. Movement happens only on ticks where no target was found.
				SetPositionInMetres( positionInMetres.x + _speed * Unit.DIRECTION_DX[(int) direction] * seconds );
			}
		}
		else if (state == UnitState.ATTACKING)
		{
			// If the current target is gone, the unit retargets at once; when nothing is in reach
			// it falls back to defaultState (MOVING).
			if (!IsCurrentAttackTargetValid())
			{
				bool newTargetWasFound = SelectTarget();
				
				if (newTargetWasFound) StartAttack(); 
				else state = defaultState;
			}
			else
			{
				// The countdown is loaded by StartAttack. The projectile spawns only on the tick
				// it first drops to zero or below, so each throw releases exactly one shuriken.
				if ( _projectileLoosedDelayCountdown > 0 ) {
					
					_projectileLoosedDelayCountdown -= seconds;
					
					if (_projectileLoosedDelayCountdown <= 0 ) {
						Projectile projectile = CreateProjectile();
						_battlefield.AddProjectile( projectile );
						DoShootProjectileEffects();
					}
				}

				// At the end of each throw the animation is rewound and a new target is chosen. A
				// nearby enemy may therefore switch the next attack to a kick.
				if (_currentAnimator.IsFinished())
				{
					_currentAnimator.Rewind();
					
                    bool newTargetWasFound = SelectTarget();
				
    				if ( newTargetWasFound) {
    					StartAttack();
    				}
    				else { 
    					state = defaultState;
    				}
				}
				else
				{
					_currentAnimator.Update( seconds );
				}
			}
		}
		else if (state == UnitState.SPECIAL)
		{
			// This mirrors the shuriken countdown: Hit runs once, on the tick _hittingCountdown
			// crosses zero, using the 0.65 s loaded by StartAttack.
			if ( _hittingCountdown > 0 ) {
				
				_hittingCountdown -= seconds;
				
				if (_hittingCountdown <= 0 ) Hit();
			} 
			
			if (_currentAnimator.IsFinished())
			{
				_currentAnimator.Rewind();
				
                bool newTargetWasFound = SelectTarget();
				
				if ( newTargetWasFound) {
					StartAttack();
				}
				else { 
					state = defaultState;
				}
			}
			else
			{
				_currentAnimator.Update( seconds );
			}
		}
		else if (state == UnitState.DYING)
		{
			_currentAnimator.Update( seconds );
			
			// Death plays through once, then the unit waits out _decomposingCountdown before it
			// becomes GONE.
			if (_currentAnimator.IsFinished()) state = UnitState.DECOMPOSING;
		}
		else if (state == UnitState.DECOMPOSING)
		{
			_decomposingCountdown -= seconds;
			
			if (_decomposingCountdown < 0 ) state = UnitState.GONE;
		}
		
		// The returned time is the adjusted value for living units, so callers see how much time
		// this unit actually advanced.
		return seconds;
	}
    
    /// <summary>
    /// SelectTarget returns true and sets attackTarget and the state when a usable enemy exists. It
    /// returns false and changes nothing when none is found or an effect blocks attacking.
    /// </summary>
    public override bool SelectTarget()
    {
        bool targetIsFound = false;
        bool kickTargetIsFound = false;
        bool shurikenTargetIsFound = false;
        
        Unit newTarget = null;
        
        bool canAttack = true;
        int i;
		// A single attack-disabling effect is enough to skip the whole search.
		for (i = 0; i < unitEffectList.Count; i++)
		{
            UnitEffect effect = unitEffectList[i];
            if (effect.isDisablingAttack)
            {
                canAttack = false;
                break;
            }
        }
        
        if (canAttack)
        {
            List<Unit> unitList = _battlefield.unitList;
            
            for ( i = 0; i < unitList.Count; i++)
            {
                Unit unit = unitList[i];
                
                // Only enemies that are alive, attackable and on the other side are considered.
                if (unit != this && unit.isAttackable && unit.side != this.side && !unit.isDead)
                {
                    // A kick target wins outright: the loop stops at the first enemy in kick
                    // range, even if a shuriken candidate was already seen earlier in unitList.
                    if (IsInKickRange( unit ))
                    {
                        if (_state != UnitState.SPECIAL) 
                        {
                            state = UnitState.SPECIAL;
                        }
                        attackTarget = unit;
                        kickTargetIsFound = true;                    
                        break;  // we have a high-priority target, end search
                    }
                    else if (!shurikenTargetIsFound && TargetInRange( unit ))
                    {                    
                        // Only the first shuriken-range enemy in unitList order is kept; later
                        // ones cannot replace it.
                        shurikenTargetIsFound = true;
                        newTarget = unit;
                    }
                }
		    }
        
            if (kickTargetIsFound) 
            {
                targetIsFound = true;
            }
            else if (shurikenTargetIsFound)  
            {
                if (_state != UnitState.ATTACKING) 
                {
                    state = UnitState.ATTACKING;
                }
                attackTarget = newTarget;
                targetIsFound = true;
            }
        }
                    
        return targetIsFound;
    }
    
    /// <summary>
    /// StartAttack relies on SelectTarget having set the state first. ATTACKING loads shuriken
    /// values, and any other state, in practice SPECIAL, loads the kick.
    /// </summary>
    protected override void StartAttack()
	{
        
		if (_state == UnitState.ATTACKING) // hitting with shuriken
        {
            damage = SHURIKEN_DAMAGE;
            attackType = UnitAttackType.ARROW;
    		
			// The throw countdown is read from the field _projectileLoosedDelay, which Init sets
			// through projectileLoosedDelay.
			_projectileLoosedDelayCountdown = _projectileLoosedDelay;
        }
        else 
        {
            damage = KICK_DAMAGE;
            attackType = UnitAttackType.BLUNT;
            _hittingCountdown = _hittingDelay;
		}
	}
    
    public override void Hit()
    {
        base.Hit();
        
        if (_state == UnitState.SPECIAL)    // in case of a kick, uncommon effect appendix is needed
        {
            // The knockback is applied only to kick hits, after base.Hit has dealt the damage.
            EffectsManager.ApplyKnockbackEffect(_attackTarget, 5f, 0.25f);
        }
    }

    /// <summary>
    /// The target must be at or ahead of this unit in x, at most 0.6 m away. From x = 2, a target
    /// at 2.5 qualifies, while targets at 2.7 or 1.9 do not.
    /// </summary>
    protected bool IsInKickRange( Unit target ) {
        return (target.positionInMetres.x - positionInMetres.x) <= KICK_RANGE && target.positionInMetres.x >= positionInMetres.x; 
    }

	public override Projectile CreateProjectile() 
	{
		return new ShurikenProjectile( battlefield, this );
	}
    
    public override void DoShootProjectileEffects()
    {
        _battlefield.PlaySoundAt( "sounds/shuriken", positionInMetres.x, 1f );
    }
    
    protected override void PlayDeathSound() {
        
        // The integer overload of Random.Range excludes its upper bound, so any entry of the array
        // can be picked.
        string soundName = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
        
        _battlefield.PlaySoundAt( soundName, positionInMetres.x, 1f );
    }
}
