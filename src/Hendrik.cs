/*
 * Makes a larger, armoured Champion variant on the good side that starts off the western edge
 * facing east, with 3000 health and speed 2.8. Init runs the base setup first and then overrides
 * it. Hit adds a knockback of 5.0 in the facing direction after the base hit. The death sound is a
 * random male one played at the unit's position.
 */
using System;
using UnityEngine;
using UndeadInvasion;

public class Hendrik : Champion
{
	protected const float SCALE = 1.4f;
	
	public Hendrik(Battlefield battlefield) : base(battlefield) {}
	
	protected override void Init()
	{
		base.Init ();
		SetInitialPositionInMetres(-1.0f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;		
		maximumAttackRange = 0.8f;
		damage = 20;
		hittingDelay = 1.0f;              
		maxHealth = 3000;        
		speed = 2.8f;		// BIG GUY. MUST BE FASTER.
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		isFearable = false;
		isArmoured = true;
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
	
}
