/*
 * Defines a good-side melee unit that matches the forest bandit in position, range, damage and
 * timing. It differs in three ways: it deals blunt hits, has lower health, and stuns its target on
 * each landed hit. Its animations are built once per type, and BuildContainer points all three
 * per-instance animators at one shared sprite. Init fills in the stats without calling base.Init.
 */
using System;
using UnityEngine;

public class ForestRobber : Unit 
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	/// <summary>
	/// Eight, ten and eleven frames at 0.1 s each give walk, attack and death cycles of 0.8, 1.0
	/// and 1.1 s.
	/// </summary>
	static ForestRobber() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_0",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_1",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_2",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_3",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_4",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_5",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_6",0.1f);
		MOVING_ANIMATION.AddFrame("caveman_club_moving_e_7",0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_0",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_1",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_2",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_3",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_4",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_5",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_6",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_7",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_8",0.1f);
		ATTACKING_ANIMATION.AddFrame("caveman_club_attacking_e_9",0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_0",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_1",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_2",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_3",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_4",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_5",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_6",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_7",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_8",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_9",0.1f);
		DYING_ANIMATION.AddFrame("caveman_club_dying_e_10",0.1f);
	}
	public ForestRobber(Battlefield battlefield) : base(battlefield) 
	{
	}
	
	protected override void Init()
	{
		SetInitialPositionInMetres (-1f);
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 0.6f;
		damage = 4;
		// Damage 4 and hittingDelay 0.7 are the same as the bandit's, so the stun added in Hit is
		// the main difference in combat.
		hittingDelay = 0.7f;
		// 80 health, less than ForestBandit's 100; the stun makes up for it.
		maxHealth = 80;
		speed = 1f;
		// BLUNT is the only attack setting here that differs from the bandit's BLADED.
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer()
	{
		base.BuildContainer();

		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// No special animator is built.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	protected override void PlayDeathSound()
	{
		// Random.Range with int bounds never returns the upper bound, so the index stays within
		// the array.
		string soundName = Unit.SOUND_EFFECTS_MALE_DEATH [ UnityEngine.Random.Range (0, Unit.SOUND_EFFECTS_MALE_DEATH.Length) ];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);		
	}
	
	public override void Hit() 
	{
		base.Hit();
		// Runs after base.Hit, on attackTarget as it stands at that point, passing 1.5 as the stun
		// value on every landed hit.
		EffectsManager.ApplyStunEffect (attackTarget, 1.5f);
	}
}
