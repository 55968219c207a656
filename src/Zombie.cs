/*
 * Runs a slow EVIL-side melee unit that spawns one metre beyond widthInMetres, walks west, and
 * deals 5 blunt damage every 1.6 s. Its blood type is GREEN, so the Vampire's red-blood check for
 * biting never passes for it. Damage and health grow with rank through SetRank. The moving and
 * attacking animations run at half speed, while the dying animation keeps the default speed and
 * uses shrinking frame times.
 */
using System;
using UnityEngine;
public class Zombie : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	static Zombie()
	{	
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame("red_zombie_moving_w_7", 0.1f);
		
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_zombie_attacking_w_10", 0.1f);
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_0", 0.1f);
		// Frame times fall by 0.01 s per frame, from 0.1 to 0.02 s, so the collapse speeds up; all
		// nine frames together last 0.54 s.
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_1", 0.09f);
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_2", 0.08f);
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_3", 0.07f);
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_4", 0.06f);
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_5", 0.05f);
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_6", 0.04f);
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_7", 0.03f);
		DYING_ANIMATION.AddFrame("red_zombie_dying_w_8", 0.02f);
	}
	
	public Zombie(Battlefield battlefield) : 
		base(battlefield)
	{
	}
	
	protected override void Init()
	{
		SetInitialPositionInMetres(_battlefield.widthInMetres + 1.0f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		
		maximumAttackRange = 0.6f;
		damage = 5;
		hittingDelay = 1.6f;
		
		maxHealth = 60;
		
		speed = 0.5f;
		
		attackType = UnitAttackType.BLUNT;
		
		bloodType = UnitBloodType.GREEN;
		
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer()
	{
		base.BuildContainer();
	
		// build animators
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		// At half speed the eight 0.1 s moving frames take 1.6 s per loop.
		_movingAnimator.speedFactor = 0.5f;
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// The eleven-frame attack stretches from 1.1 s to 2.2 s, which is longer than the 1.6 s
		// hittingDelay.
		_attackingAnimator.speedFactor = 0.5f;
		_specialAnimator = null;
		// No special animation is built, so only three animators receive the sprite below.
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
	
		// main sprite
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		
		// set sprite to animators for updates
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}		
	
	protected override void PlayDeathSound()
	{
		// Integer Random.Range excludes the upper bound, so any groan from index 0 to Length - 1
		// can be chosen.
		string deathSound = Unit.SOUND_EFFECTS_ZOMBIE_GROAN[UnityEngine.Random.Range(0, Unit.SOUND_EFFECTS_ZOMBIE_GROAN.Length)];
		_battlefield.PlaySoundAt(deathSound, positionInMetres.x, 1.0f);
	}
	
	public override void SetRank(int rank)
	{
		base.SetRank(rank);
		// At rank 0 this matches Init, with 5 damage and 60 health; at rank 4 it gives 25 damage
		// and 300 health.
		damage = 5 * (_rank+1);
		maxHealth = 60 * (_rank+1);
	}
}
