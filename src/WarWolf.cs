/*
 * Runs a fast GOOD-side melee unit that spawns at x -1.0 and moves east, dealing 7 blunt damage
 * every 0.35 s with 40 health. It has no special attack, so only the moving, attacking and dying
 * animations are built, and all of them draw onto one sprite offset by -10 on y. No SetRank
 * override is present, so its stats are the ones set in Init.
 */
using System;
using UnityEngine;
public class WarWolf : Unit
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	static WarWolf()
	{	
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("grey_wolf_moving_e_7", 0.1f);
		
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("grey_wolf_attacking_e_7", 0.1f);
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("grey_wolf_dying_e_8", 0.1f);
	}
	
	public WarWolf(Battlefield battlefield) : 
		base(battlefield)
	{
	}
	
	protected override void Init()
	{
		SetInitialPositionInMetres(-1.0f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;
		
		maximumAttackRange = 0.6f;
		damage = 7;
		hittingDelay = 0.35f;
		
		maxHealth = 40;
		health = 40; // to display the correct size of health bar, at 5/5, instead of 4/5
		speed = 2.5f;
		attackType = UnitAttackType.BLUNT;
		
		bloodType = UnitBloodType.RED;
	
		isAbleToHaveEmbeddedProjectiles = false;
	
		defaultState = UnitState.MOVING;
	}
	
	protected override void BuildContainer()
	{
		base.BuildContainer();
	
		// build animators
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		// A random starting point in the 0.8 s moving loop keeps wolves that spawn together from
		// striding in step.
		_movingAnimator.currentTime = UnityEngine.Random.Range(0, MOVING_ANIMATION.totalDuration);
		// At double speed the eight 0.1 s moving frames take 0.4 s per cycle.
		_movingAnimator.speedFactor = 2;
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// The 0.8 s attacking animation likewise shrinks to 0.4 s, close to the 0.35 s
		// hittingDelay.
		_attackingAnimator.speedFactor = 2;
		// Null marks that this unit has no special animation, which is why no target sprite is
		// assigned to it below.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
	
		// main sprite
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		// Moves the sprite to -10 on y within the unit layer.
		_mainSprite.y = -10;
		_unitLayer.AddChild(_mainSprite);
		
		// set sprite to animators for updates
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}		
	
	protected override void PlayDeathSound()
	{
		// Plays the whine at volume 0.7, at the wolf's x position.
		_battlefield.PlaySoundAt("sounds/dog_whine", positionInMetres.x, 0.7f);
	}
}
