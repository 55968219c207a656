/*
 * Defines an evil-side melee unit that starts past the battlefield's east edge and walks west. A
 * static constructor builds its three frame animations once for the type. BuildContainer wraps
 * them in per-instance animators that all drive one shared sprite. Init sets the base stats,
 * SetRank multiplies damage and health by rank, and each landed Hit also applies cold and
 * knockback effects to the current attack target.
 */
using System;
using UnityEngine;

public class DarkDwarf : Unit 
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	/// <summary>
	/// Runs once per type before first use, so every instance shares these animations. At 0.1 s per
	/// frame the walk cycle lasts 0.8 s, the attack 1.2 s and the death 1.1 s.
	/// </summary>
	static DarkDwarf() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_0",0.1f);
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_1",0.1f);
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_2",0.1f);
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_3",0.1f);
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_4",0.1f);
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_5",0.1f);
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_6",0.1f);
		MOVING_ANIMATION.AddFrame("dark_dwarf_moving_w_7",0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_0",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_1",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_2",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_3",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_4",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_5",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_6",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_7",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_8",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_9",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_10",0.1f);
		ATTACKING_ANIMATION.AddFrame("dark_dwarf_attacking_w_11",0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_0",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_1",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_2",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_3",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_4",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_5",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_6",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_7",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_8",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_9",0.1f);
		DYING_ANIMATION.AddFrame("dark_dwarf_dying_w_10",0.1f);
	}

	public DarkDwarf(Battlefield battlefield) : base(battlefield) 
	{
		AddTrait(new SteadfastTrait(null));
	}

	protected override void Init() 
	{
		// Starts one metre past the right edge, so the unit walks in from off-screen; on a 30 m
		// wide field it starts at 31 m.
		this.SetInitialPositionInMetres(_battlefield.widthInMetres + 1f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		maximumAttackRange = 0.6f;
		damage = 20;
		hittingDelay = 0.8f;
		maxHealth = 200;
		speed = 0.5f;
		attackType = UnitAttackType.BLADED;
		bloodType = UnitBloodType.SNOW;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		// Only the moving and attacking animators get the 0.5 speed factor; the dying animator
		// keeps its default.
		_movingAnimator.speedFactor = 0.5f;
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_attackingAnimator.speedFactor = 0.5f;
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		
		// The sprite starts on the walk animation's current frame. All three animators then target
		// this same sprite, so whichever animator is active decides what it shows.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);

		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	public override void Hit() 
	{
		base.Hit();
		EffectsManager.ApplyColdEffect (attackTarget, 10, 3f);
		// The push is 5 times the x step of the dwarf's own facing, so the target is driven along
		// the direction the dwarf faces.
		EffectsManager.ApplyKnockbackEffect (attackTarget, 5f * Unit.DIRECTION_DX [ (int)direction ], 0.1f);
	}
	
	protected override void PlayDeathSound()
	{
		// Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
		// Length - 1, and the array must hold at least one name.
		string soundName = Unit.SOUND_EFFECTS_ZOMBIE_GROAN [ UnityEngine.Random.Range (0, Unit.SOUND_EFFECTS_ZOMBIE_GROAN.Length) ];
		_battlefield.PlaySoundAt (soundName, positionInMetres.x, 1f);		
	}
	
	public override void SetRank (int rank)
	{
		base.SetRank (rank);
		// Uses _rank as left by base.SetRank; rank 6 gives damage 140 and maxHealth 1400.
		damage = 20 * (_rank + 1);
		maxHealth = 200 * (_rank + 1);
	}
}
