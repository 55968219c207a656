/*
 * Makes a stationary, enlarged SkeletonSwordsman on the evil side that stands near the eastern
 * edge, cannot be knocked back or feared, stuns what it hits for 1.0, and scales its damage and
 * health with rank.
 */
using UnityEngine;
using UndeadInvasion;

public class GiantSkeletonSwordsmanVillain : SkeletonSwordsman
{
	public const float SCALE = 1.4f;

	public GiantSkeletonSwordsmanVillain(Battlefield battlefield) : base(battlefield) 
	{
		// If base.SetRank stores 6 in _rank, the override below gives 20 + 2 × 7 = 34 damage and
		// 7000 health.
		SetRank(6);
	}
	
	protected override void Init()
	{
		base.Init ();
		SetInitialPositionInMetres(_battlefield.widthInMetres - 1.0f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;		
		maximumAttackRange = 1.2f;
		damage = 20;
		hittingDelay = 0.8f;              
		maxHealth = 1000;        
		// A speed of 0 and a STANDING default keep it at its starting spot.
		speed = 0.0f;		// BIG GUY. MUST NOT BE FASTER.
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.DUST;
		path = 3;		
		isKnockbackable = false;
		isFearable = false;
		defaultState = UnitState.STANDING;   
	}
	protected override void BuildContainer()
	{
		base.BuildContainer();
		
		// Make the unit a little bigger.
		_mainSprite.scale = SCALE;
		_mainSprite.y = 17.0f;
		
		// Adjust some positions.
		_healthBarContainer.y += 22.0f;
	}
	public override void Hit()
	{
		base.Hit ();
		EffectsManager.ApplyStunEffect(attackTarget, 1.0f);
	}	
	public override void SetRank(int rank)
	{
		base.SetRank (rank);
		damage = 20 + 2 * (_rank + 1);
		maxHealth = 1000 * (_rank + 1);
	}
}
