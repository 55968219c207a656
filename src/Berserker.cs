/*
 * Defines an allied melee fighter that spawns 1 m to the left of the battlefield. It relies
 * entirely on the base Unit for movement, targeting and hitting. The class supplies its animations
 * and stats: 14 damage, 60 health and a fast 0.45 s hitting delay. On death it plays a male death
 * sound picked at random.
 */
using System;

using UnityEngine;

public class Berserker : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static Berserker()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("barbar_moving_e_0", 0.1f );
		MOVING_ANIMATION.AddFrame( "barbar_moving_e_1", 0.1f );
		MOVING_ANIMATION.AddFrame( "barbar_moving_e_2", 0.1f );
		MOVING_ANIMATION.AddFrame( "barbar_moving_e_3", 0.1f );
		MOVING_ANIMATION.AddFrame( "barbar_moving_e_4", 0.1f );
		MOVING_ANIMATION.AddFrame( "barbar_moving_e_5", 0.1f );
		MOVING_ANIMATION.AddFrame( "barbar_moving_e_6", 0.1f );
		MOVING_ANIMATION.AddFrame( "barbar_moving_e_7", 0.1f );
			
		// The attack animation has 11 frames at 0.05 s, 0.55 s in total, so the 0.45 s hitting
		// delay lands near its end.
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_0", 0.05f);
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_1", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_2", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_3", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_4", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_5", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_6", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_7", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_8", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_9", 0.05f );
		ATTACKING_ANIMATION.AddFrame( "barbar_attacking_e_10", 0.05f );
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame( "barbar_dying_e_0", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_1", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_2", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_3", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_4", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_5", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_6", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_7", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_8", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_9", 0.1f );
		DYING_ANIMATION.AddFrame( "barbar_dying_e_10", 0.1f );
	}

    public Berserker(Battlefield battlefield) : base(battlefield) {}

	protected override void Init()
	{
		// The spawn point is one metre left of x = 0, so the unit walks in from off-screen.
		SetInitialPositionInMetres( -1 );
		
	    side = UnitAllegiance.GOOD;

		// A 0.6 m reach matches the Assassin's kick range. The 14 damage is the highest per-hit
		// value among the melee units here.
		maximumAttackRange = 0.6f;
		damage = 14;
		hittingDelay = 0.45f;
		maxHealth = 60;
		speed = 2.5f;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;

		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		
		_movingAnimator = new FSpriteAnimator( MOVING_ANIMATION );
		_attackingAnimator = new FSpriteAnimator( ATTACKING_ANIMATION, 1 );
		// No special attack exists, so the special animator is left null.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator( DYING_ANIMATION, 1 );
		
		_mainSprite = UIConstants.BattlefieldSprite( _movingAnimator.GetCurrentFrame() );
		_unitLayer.AddChild( _mainSprite );
		
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
    
    protected override void PlayDeathSound() {
        
        // The integer overload of Random.Range excludes its upper bound, so any index of the array
        // can be chosen.
        string soundName = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
        
        _battlefield.PlaySoundAt( soundName, positionInMetres.x, 1f );
    }
}
