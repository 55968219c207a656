/// <summary>
/// Sets up the EVIL ranged unit: it enters at widthInMetres + 1, walks west, and fires plain
/// ArrowProjectile shots from 5 m. Init calls base.Init first, so these stats overwrite the
/// ProjectileUnit defaults. The shot sound goes through
/// UndeadInvasionBehaviour.INSTANCE.soundPlayer with no position, while the death sound is placed
/// at the unit's x position on the battlefield. The sprite is offset to -6 on y before it joins the
/// unit layer. All three animators share that one sprite. The 13-frame attack lasts 1.3 s, and the
/// death frames shrink from 0.1 s to 0.02 s for 0.54 s in total. SetRank scales by (_rank + 1), so
/// rank 1 gives 12 × 2 = 24 damage and 60 × 2 = 120 maximum health. SkeletonArcherVillain overrides
/// these formulas after this version has run.
/// </summary>
public class SkeletonArcher : ProjectileUnit
{
	static protected FSpriteAnimation MOVING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation ATTACKING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation DYING_ANIMATION = new FSpriteAnimation();
	
	static SkeletonArcher()
	{
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame("skeleton_archer_moving_w_7", 0.1f);

		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_11", 0.1f);
		ATTACKING_ANIMATION.AddFrame("skeleton_archer_attacking_w_12", 0.1f);

		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_1", 0.09f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_2", 0.08f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_3", 0.07f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_4", 0.06f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_5", 0.05f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_6", 0.04f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_7", 0.03f);
		DYING_ANIMATION.AddFrame("skeleton_archer_dying_w_8", 0.02f);
	}

	public SkeletonArcher(Battlefield battlefield) : base(battlefield)
	{
	}

	override protected void Init()
	{
		base.Init();

		SetInitialPositionInMetres(_battlefield.widthInMetres + 1);
		side = UnitAllegiance.EVIL;
		direction = UnitDirection.WEST;
		maximumAttackRange = 5;
		damage = 12;
		maxHealth = 60;
		speed = 1.0f;
		bloodType = UnitBloodType.DUST;
		_projectileLoosedDelay = 0.8f;
		defaultState = UnitState.MOVING;
	}

	override protected void BuildContainer()
	{
		base.BuildContainer();

		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_mainSprite.y = -6;
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	override public Projectile CreateProjectile()
	{
		return new ArrowProjectile(battlefield, this);
	}

	override public void DoShootProjectileEffects()
	{
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/arrow_shoot", 1.0f);
	}

	override protected void PlayDeathSound()
	{
		_battlefield.PlaySoundAt("sounds/bones_drop", positionInMetres.x, 1.0f);
	}

	override public void SetRank(int rank)
	{
		base.SetRank(rank);

		damage = 12 * (_rank + 1);
		maxHealth = 60 * (_rank + 1);
	}
}
