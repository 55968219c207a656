/*
 * Makes a larger BlackKnight variant on the evil side that starts one metre past the eastern edge
 * facing west, knocks back what it hits, and ties its damage and health to its rank. Init runs the
 * base setup first and then overrides the stats. SetRank also runs the base first and then
 * overwrites damage and maxHealth.
 */
using System;
using UnityEngine;

public class GiantBlackKnight : BlackKnight
{
	protected const float SCALE = 1.4f;

	public GiantBlackKnight(Battlefield battlefield) : base(battlefield) {}
	
	protected override void Init()
	{
		base.Init ();
		SetInitialPositionInMetres(_battlefield.widthInMetres + 1.0f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;		
		maximumAttackRange = 0.8f;
		damage = 20;
		hittingDelay = 1.0f;              
		maxHealth = 1000;        
		speed = 1.4f;		// BIG GUY. MUST BE FASTER.
		attackType = UnitAttackType.BLADED;
		path = 0;
		isFearable = false;
		defaultState = UnitState.MOVING;   
	}
	protected override void BuildContainer()
	{
		base.BuildContainer();

		// Make the unit a little bigger.
		_mainSprite.scale = SCALE;
		
		// Adjust some positions.
		_healthBarContainer.y += 14.0f;
	}
	public override void Hit()
	{
		base.Hit ();
		EffectsManager.ApplyKnockbackEffect(attackTarget, 5.0f * DIRECTION_DX[(int) direction], 0.2f);
	}	
	protected override void PlayDeathSound()
	{
		string sound = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sound, positionInMetres.x, 1.0f);
	}
	public override void SetRank(int rank)
	{
		base.SetRank (rank);
		// With _rank 0 this gives 22 damage and 1000 health; with _rank 2 it gives 26 and 3000.
		damage = 20 + 2 * (_rank + 1);
		maxHealth = 1000 * (_rank + 1);
	}


}
