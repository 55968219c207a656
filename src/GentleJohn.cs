/*
 * Defines a good-side melee unit that starts one metre off the western edge and walks east. A
 * static constructor builds the moving, attacking and dying frame sequences once, and every
 * instance shares them. Init sets the combat stats. BuildContainer creates one sprite and points
 * all three animators at it. Hit adds a knockback and a stun after the base hit. The sprite is
 * enlarged by SCALE, so the health bar is raised to stay clear of it.
 */
using System;
using UnityEngine;
using UndeadInvasion;

public class GentleJohn : Unit
{
	public const float SCALE = 1.15f;

	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	
	/// <summary>
	/// C# runs this once, before the class is first used, so changing a frame here changes every
	/// unit of this type. Each frame is given 0.1, so the 8 moving frames make a cycle of 0.8, and
	/// the 12 attacking and 12 dying frames each last 1.2.
	/// </summary>
	static GentleJohn()
	{    
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("horst_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("horst_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("horst_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("horst_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("horst_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("horst_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("horst_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("horst_moving_e_7", 0.1f);

		ATTACKING_ANIMATION = new FSpriteAnimation();        
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("horst_attacking_e_11", 0.1f);
        
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("horst_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_10", 0.1f);
		DYING_ANIMATION.AddFrame("horst_dying_e_11", 0.1f);
	}
	
	public GentleJohn(Battlefield battlefield) : base(battlefield) {}
	
	protected override void Init()
	{
		// Starting at -1.0 puts the unit just before the left edge, so it walks onto the field
		// heading east.
		SetInitialPositionInMetres(-1.0f);
		direction = UnitDirection.EAST;
		side = UnitAllegiance.GOOD;        
		maximumAttackRange = 0.6f;
		damage = 20;
		hittingDelay = 0.8f;              
		maxHealth = 200;        
		speed = 1.1f;		
		path = 1;
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.RED;
		defaultState = UnitState.MOVING;        
	}
	protected override void BuildContainer()
	{
		base.BuildContainer();
        
		// Animators.
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
        
		// The sprite opens on the first moving frame and is added to the unit layer before the
		// animators below are given it as their shared target.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
        
		// Assign sprite to animators.
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
        
		// Make the unit a little bigger.
		_mainSprite.scale = SCALE;
		// The enlarged sprite is shifted by 5 on y, and the health bar is moved up 12 to keep
		// clear of it.
		_mainSprite.y = 5.0f;
        
		// Adjust some positions.
		_healthBarContainer.y += 12.0f;
	}
	public override void Hit()
	{
		base.Hit ();
		// The push is 5.0 times the DIRECTION_DX entry for the unit's facing, so a unit facing the
		// other way pushes the other way. It lands on the same attackTarget as the base hit and is
		// followed by a stun of 2.0.
		EffectsManager.ApplyKnockbackEffect(attackTarget, 5.0f * DIRECTION_DX[(int) direction], 0.2f);
		EffectsManager.ApplyStunEffect(attackTarget, 2.0f);
	}
	
	protected override void PlayDeathSound()
	{
		// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
		// Length-1 and each male death sound has the same chance. An empty array would fail here.
		// The sound is placed at the unit's x position.
		string sound = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sound, positionInMetres.x, 1.0f);
	}
	
}
