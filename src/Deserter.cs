/*
 * Defines a good-side melee unit that starts one metre left of the battlefield. Its animations are
 * built once per type, and per-instance animators share a single sprite. Its distinguishing rule
 * is in TakeHit: when it survives a hit that leaves it under 70 health, it gains a fear effect.
 */
using System;
using UnityEngine;

public class Deserter : Unit 
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	/// <summary>
	/// Nine attack frames and nine death frames at 0.1 s each give 0.9 s for each animation.
	/// </summary>
	static Deserter() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_0",0.1f);
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_1",0.1f);
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_2",0.1f);
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_3",0.1f);
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_4",0.1f);
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_5",0.1f);
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_6",0.1f);
		MOVING_ANIMATION.AddFrame("green_swordsman_moving_e_7",0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_0",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_1",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_2",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_3",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_4",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_5",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_6",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_7",0.1f);
		ATTACKING_ANIMATION.AddFrame("green_swordsman_attacking_e_8",0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_0",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_1",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_2",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_3",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_4",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_5",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_6",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_7",0.1f);
		DYING_ANIMATION.AddFrame("green_swordsman_dying_e_8",0.1f);
	}
	public Deserter(Battlefield battlefield) : base(battlefield) 
	{
	}
	
	protected override void Init()
	{
		// A negative x places the unit just off the left edge, mirroring the evil units that start
		// past the right edge.
		SetInitialPositionInMetres (-1f);
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 6;
		hittingDelay = 0.6f;
		maxHealth = 180;
		speed = 1f;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer()
	{
		base.BuildContainer();

		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		// Offsets the sprite's y by -3 within the unit layer.
		_mainSprite.y = -3;
		_unitLayer.AddChild(_mainSprite);
		
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	protected override void PlayDeathSound()
	{
		// Picks a random death sound; the exclusive upper bound of Range lets every entry be
		// chosen.
		string soundName = Unit.SOUND_EFFECTS_MALE_DEATH [ UnityEngine.Random.Range (0, Unit.SOUND_EFFECTS_MALE_DEATH.Length) ];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);		
	}
	
	public override void TakeHit (Unit hitBy, int damage, UnitAttackType attackType, float hitYMetres)
	{
		base.TakeHit (hitBy, damage, attackType, hitYMetres);
		// Health and isDead are read after the base call. If the hit leaves 68 of the 180 maximum
		// and the unit is alive, fear is added; if the hit kills, fear is skipped. Each later
		// surviving hit below 70 adds another new FearEffect.
		if ((!isDead) && (health < 70))
		{
			this.AddUnitEffect (new FearEffect (this));
		}
	}		
}
