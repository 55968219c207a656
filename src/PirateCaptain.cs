/*
 * Defines a stationary enemy unit that stands one metre inside the east edge and fights with a
 * bladed attack without walking. It has no moving animator, so its first displayed frame comes
 * from the attacking animation, and it starts in STANDING. It cannot be knocked back or
 * frightened. Its stats stay as Init sets them, because this class does not override SetRank.
 */
using UnityEngine;

public class PirateCaptain : Unit
{
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	static PirateCaptain()
	{
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("nobeard_attacking_w_11", 0.1f);
		
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("nobeard_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_1", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_2", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_3", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_4", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_5", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_6", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_7", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_8", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_9", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_10", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_11", 0.1f);
		DYING_ANIMATION.AddFrame("nobeard_dying_w_12", 0.1f);
	}
	
	public PirateCaptain(Battlefield battlefield) : base(battlefield)
	{
	}
	
	protected override void Init()
	{
		// Unlike the walking enemies, it is placed inside the field, since with speed 0 it could
		// never walk in.
		SetInitialPositionInMetres(_battlefield.widthInMetres - 1);
		
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		
		maximumAttackRange = 0.6f;
		damage = 20;
		hittingDelay = 1f;
		maxHealth = 800;
		// Speed 0 together with the STANDING default keeps it in place.
		speed = 0;
		
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.RED;
		path = 1;
		
		isKnockbackable = false;
		isFearable = false;
		
		defaultState = UnitState.STANDING;
	}
	
	protected override void BuildContainer()
	{   
		base.BuildContainer();
		
		// Left null, as there is no walking animation for this unit.
		_movingAnimator = null;
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		
		// The first attacking frame doubles as the idle pose.
		_mainSprite = UIConstants.BattlefieldSprite(_attackingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

}
