/*
 * Defines an evil-side ranged unit that enters past the east edge and attacks from up to 4 metres
 * by loosing fireballs. Unlike the melee units, it derives from ProjectileUnit and calls base.Init
 * before setting its own stats. It supplies the projectile through CreateProjectile and the shot
 * sound through DoShootProjectileEffects. SetRank scales damage and maximum health by rank, and
 * the animations are built once per type and share one sprite.
 */
using UnityEngine;

public class FloatingSkull : ProjectileUnit 
{
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static FloatingSkull() 
	{
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_0",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_1",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_2",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_3",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_4",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_5",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_6",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_7",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_8",0.1f);
		MOVING_ANIMATION.AddFrame("floating_skull_moving_w_9",0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_0",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_1",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_2",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_3",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_4",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_5",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_6",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_7",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_8",0.1f);
		ATTACKING_ANIMATION.AddFrame("floating_skull_attacking_w_9",0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_0",0.1f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_1",0.1f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_2",0.1f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_3",0.1f);
		// The death frames speed up from 0.09 s to 0.05 s before a final 0.1 s frame, so the whole
		// death plays in 0.85 s: 4 × 0.1 + 0.35 + 0.1.
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_4",0.09f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_5",0.08f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_6",0.07f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_7",0.06f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_8",0.05f);
		DYING_ANIMATION.AddFrame("floating_skull_dying_w_9",0.1f);
	}

	public FloatingSkull(Battlefield battlefield) : base(battlefield) 
	{
	}
	
	protected override void Init()
	{
		base.Init();
		SetInitialPositionInMetres (_battlefield.widthInMetres + 1);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		maximumAttackRange = 4f;
		damage = 4;
		maxHealth = 30;
		// Health is set directly here as well as maxHealth. SetRank scales maxHealth and resets
		// health to match it.
		health = 30;
		speed = 1f;
		attackType = UnitAttackType.FIREBALL;
		bloodType = UnitBloodType.DUST;
		// Init sets _projectileLoosedDelay instead of hittingDelay, which stays as the base leaves
		// it.
		this._projectileLoosedDelay = 0.9f;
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
		// Offsets the sprite's y by -4 within the unit layer.
		_mainSprite.y = -4;
		_unitLayer.AddChild(_mainSprite);
		
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}
	
	public override Projectile CreateProjectile()
	{
		// A new FireballProjectile is built for every shot, given the battlefield and this skull.
		return new FireballProjectile (this.battlefield, this);
	}
	
	public override void DoShootProjectileEffects()
	{
		// Plays through the global sound player rather than _battlefield.PlaySoundAt, so, unlike
		// the death sounds, no battlefield x position is passed.
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play ("sounds/fireball_shoot", 1f);
	}
	
	public override void SetRank (int rank)
	{
		base.SetRank (rank);
		// Rank 2 gives damage 12 and maxHealth 90.
		this.damage = 4 * (_rank + 1);
		this.maxHealth = 30 * (_rank + 1);
	}
}
