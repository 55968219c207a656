/*
 * Defines the basic enemy melee unit, which spawns one metre past the east edge, walks west and
 * fights with a bladed attack. It adds no behaviour beyond setup. Its three shared animations are
 * built once in the static constructor, and each instance gets its own animators, all pointing at
 * one sprite. SetRank rescales damage and health from the base values.
 */
using UnityEngine;

public class Pirate : Unit 
{
	
	/// <summary>
	/// Shared by every instance; each instance wraps them in its own FSpriteAnimator, so frame
	/// progress is tracked per unit.
	/// </summary>
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	static Pirate()
	{
		// Eight frames at 0.1 s each make a 0.8 s walk cycle.
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame("red_pirate_moving_w_7", 0.1f);
		
		// Twelve frames at 0.1 s each make a 1.2 s swing.
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_pirate_attacking_w_11", 0.1f);
		
		// Eleven frames at 0.1 s each, 1.1 s in total.
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_1", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_2", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_3", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_4", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_5", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_6", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_7", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_8", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_9", 0.1f);
		DYING_ANIMATION.AddFrame("red_pirate_dying_w_10", 0.1f);
	}
	
	public Pirate(Battlefield battlefield) : base(battlefield)
	{
	}
	
	protected override void Init()
	{
		// One metre beyond the east edge, so the unit starts outside the field and walks in.
		SetInitialPositionInMetres(_battlefield.widthInMetres + 1);
		
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		
		maximumAttackRange = 0.6f;
		damage = 8;
		hittingDelay = 1f;
		maxHealth = 120;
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
		_unitLayer.AddChild(_mainSprite);
		
		// All animators draw into the same sprite, so whichever one is current decides the frame
		// shown.
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	public override void SetRank (int rank)
	{
		base.SetRank (rank);
		
		// Both stats scale with rank plus one: rank 0 gives 8 damage and 120 health, and rank 3
		// gives 32 and 480.
		damage = 8 * (_rank + 1);
		maxHealth = 120 * (_rank + 1);
	}
}
