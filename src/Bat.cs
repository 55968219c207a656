/*
 * Defines an enemy melee flyer that spawns 1 m past the right edge of the battlefield and flies
 * west. Movement, attacks and timing come from the base Unit. This class supplies its animations,
 * stats and death sound. Each hit also poisons the target. SetRank scales both damage and health
 * linearly with rank.
 */
using UnityEngine;

public class Bat : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static Bat()
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame( "bat_moving_w_0", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_1", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_2", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_3", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_4", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_5", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_6", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_7", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_8", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_9", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_10", 0.1f );
		MOVING_ANIMATION.AddFrame( "bat_moving_w_11", 0.1f );
			
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_1", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_2", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_3", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_4", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_5", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_6", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_7", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_8", 0.1f );
		ATTACKING_ANIMATION.AddFrame( "bat_attacking_w_9", 0.1f );
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame( "bat_dying_w_0", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_1", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_2", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_3", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_4", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_5", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_6", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_7", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_8", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_9", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_10", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_11", 0.1f );
		DYING_ANIMATION.AddFrame( "bat_dying_w_12", 0.1f );
	}

    public Bat(Battlefield battlefield) : base(battlefield) {}

	protected override void Init()
	{
		// The spawn point is one metre beyond the battlefield's width, so the bat enters from
		// off-screen on the east side.
		SetInitialPositionInMetres( _battlefield.widthInMetres + 1 );
		
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;

		// These are the rank-0 stats. SetRank overwrites damage and maxHealth, but not range,
		// speed or hitting delay.
		maximumAttackRange = 0.6f;
		damage = 6;
		hittingDelay = 0.8f;
		maxHealth = 50;
		speed = 1.5f;
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.RED;
		
		isAbleToHaveEmbeddedProjectiles = false;

		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		
		_movingAnimator = new FSpriteAnimator( MOVING_ANIMATION );
		_attackingAnimator = new FSpriteAnimator( ATTACKING_ANIMATION, 1 );
		// Bats have no special attack, so no special animator is built.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator( DYING_ANIMATION, 1 );
		
		_mainSprite = UIConstants.BattlefieldSprite( _movingAnimator.GetCurrentFrame() );
		_unitLayer.AddChild( _mainSprite );
		// Lowers the sprite 14 units relative to the layer.
		_mainSprite.y = -14;
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
    
    public override void Hit() {
        base.Hit();
        
        // The poison strength is the bat's current damage, so rank also scales it: rank 2 gives
        // 18.
        EffectsManager.ApplyPoisonEffect( attackTarget, damage );
    }
    
    protected override void PlayDeathSound() {
        _battlefield.PlaySoundAt( "sounds/bat", positionInMetres.x, 1f );
    }
    
    
    public override void SetRank( int rank ) {
        base.SetRank( rank );
        // The multiplier is rank + 1, so rank 0 keeps the Init values (6 damage, 50 health) and
        // rank 2 gives 18 and 150.
        damage = 6*(_rank+1);
        maxHealth = 50*(_rank+1);
    }
}
