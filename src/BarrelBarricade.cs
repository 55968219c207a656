/*
 * Defines a stationary allied barrel wall that only soaks up damage. It never selects a target.
 * Its dying animation doubles as its attacking animator and supplies the first frame shown. Rank
 * raises its health.
 */
using UnityEngine;

public class BarrelBarricade : Unit
{		
	protected static FSpriteAnimation DYING_ANIMATION;

	static BarrelBarricade()
	{
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame( "breaking_barrel_0", 0.1f);
		DYING_ANIMATION.AddFrame( "breaking_barrel_1", 0.1f );
		DYING_ANIMATION.AddFrame( "breaking_barrel_2", 0.1f );
		DYING_ANIMATION.AddFrame( "breaking_barrel_3", 0.1f );
		DYING_ANIMATION.AddFrame( "breaking_barrel_4", 0.1f );
		DYING_ANIMATION.AddFrame( "breaking_barrel_5", 0.1f );
		DYING_ANIMATION.AddFrame( "breaking_barrel_6", 0.1f );
		DYING_ANIMATION.AddFrame( "breaking_barrel_7", 0.1f );
	}

    /// <summary>
    /// The HardyTrait is attached in the constructor, so every barrel has it.
    /// </summary>
    public BarrelBarricade(Battlefield battlefield) : base(battlefield) {
        AddTrait( new HardyTrait( this ) );
    }
	
	protected override void Init()
	{
		direction = UnitDirection.WEST;
		side = UnitAllegiance.GOOD;

		maxHealth = 1200;
		
		attackType = UnitAttackType.PASSIVE;
		bloodType = UnitBloodType.DUST;
		
		isKnockbackable = false;
		isFearable = false;
		isAbleToHaveEmbeddedProjectiles = false;
		isControllable = false;
		isHealable = false;
		
		// STANDING as the default, together with a SelectTarget that always returns false, keeps
		// the barrel from ever moving or attacking.
		_defaultState = UnitState.STANDING;
	}
	
	protected override void BuildContainer()
	{
        base.BuildContainer();
		
		_movingAnimator = null;
		_attackingAnimator = new FSpriteAnimator( DYING_ANIMATION );
		_specialAnimator = null;
		
		_dyingAnimator = new FSpriteAnimator( DYING_ANIMATION, 1 );
		
		// The resting image is the first frame of the breaking animation.
		_mainSprite = UIConstants.BattlefieldSprite( _dyingAnimator.GetCurrentFrame() );
		_unitLayer.AddChild( _mainSprite );

		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
    
    public override bool SelectTarget() {
        return false;   // not applicable
    }
    
    protected override void PlayDeathSound() {
        _battlefield.PlaySoundAt( "sounds/wood_crash", positionInMetres.x, 1f );
    }
    
    public override void SetRank( int rank ) {
        base.SetRank( rank );
        // SetRank replaces the 1200 set in Init: rank 0 gives 600 + 600×1 = 1200, and rank 1 gives
        // 1800.
        maxHealth = 600 + (600*(_rank+1));
    }
}
