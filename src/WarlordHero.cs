/*
 * Runs a slow, heavily armoured GOOD-side hero on HERO_PATH that starts at x 1.0 with STANDING as
 * its default state. It cannot be knocked back and has isControllable cleared. It deals 20 bladed
 * damage with a 1.6 s hitting delay and has 600 health; no SetRank override is present, so these
 * values stay as Init sets them. Its moving and attacking animations both run at half speed, and a
 * random male death sound plays when it dies.
 */
using System;
using UnityEngine;
public class WarlordHero : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	static WarlordHero()
	{	
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_7", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_8", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_9", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_10", 0.1f);
		MOVING_ANIMATION.AddFrame("fullplated_knight_moving_e_11", 0.1f);
		
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("fullplated_knight_attacking_e_11", 0.1f);
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_10", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_11", 0.1f);
		DYING_ANIMATION.AddFrame("fullplated_knight_dying_e_12", 0.1f);
	}
	
	public WarlordHero(Battlefield battlefield) : 
		base(battlefield)
	{
	}
	
	protected override void Init()
	{
		// The hero starts inside the field at 1.0, not outside it at -1.0 like the wolf and the
		// dragon.
		SetInitialPositionInMetres(1.0f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		
		maximumAttackRange = 0.6f;
		damage = 20;
		hittingDelay = 1.6f;
		
		maxHealth = 600;
		
		speed = 0.5f;
		
		path = HERO_PATH;
		
		attackType = UnitAttackType.BLADED;
		
		bloodType = UnitBloodType.RED;
		
		isKnockbackable = false;
		isControllable = false;
		
		// Unlike the wolf, dragon and zombie, whose defaultState is MOVING, the hero's is
		// STANDING.
		defaultState = UnitState.STANDING;
	}
	
	protected override void BuildContainer()
	{
		base.BuildContainer();
	
		// build animators
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		// At half speed the twelve 0.1 s moving frames take 2.4 s per loop instead of 1.2 s.
		_movingAnimator.speedFactor = 0.5f;
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// The twelve-frame attack likewise stretches to 2.4 s, which is longer than the 1.6 s
		// hittingDelay.
		_attackingAnimator.speedFactor = 0.5f;
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
	
		// main sprite
		_mainSprite = UIConstants.BattlefieldSprite(_attackingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		// y = 3 sets the sprite's height outright, while the health bar line adds 14 to its
		// current y instead of replacing it.
		_mainSprite.y = 3;
		_healthBarContainer.y += 14; // need to adjust because it is more high
		
		// set sprite to animators for updates
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	protected override void PlayDeathSound()
	{
		// Integer Random.Range excludes its upper bound, so any index from 0 to Length - 1 can be
		// picked and none past the end.
		string deathSound = Unit.SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, Unit.SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(deathSound, positionInMetres.x, 1.0f);
	}
}
