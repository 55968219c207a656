/**
 * Red Spider
 */
public class RedSpider : Unit
{
	/// <summary>
	/// All spiders share these sequences, which the static constructor fills once: 8 moving, 8
	/// attacking and 11 dying frames, each 0.1 s long.
	/// </summary>
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	static RedSpider ()
	{
		MOVING_ANIMATION = new FSpriteAnimation ();
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_0", 0.1f);
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_1", 0.1f);
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_2", 0.1f);
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_3", 0.1f);
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_4", 0.1f);
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_5", 0.1f);
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_6", 0.1f);
		MOVING_ANIMATION.AddFrame ("red_spider_moving_w_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation ();
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame ("red_spider_attacking_w_7", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation ();
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_1", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_2", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_3", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_4", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_5", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_6", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_7", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_8", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_9", 0.1f);
		DYING_ANIMATION.AddFrame ("red_spider_dying_w_10", 0.1f);
	}

	public RedSpider (Battlefield battlefield) : base (battlefield)
	{
	}

	protected override void Init ()
	{
		// Unit stats
		SetInitialPositionInMetres (_battlefield.widthInMetres + 1);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		maximumAttackRange = 0.6f;
		damage = 6;
		hittingDelay = 0.7f;
		maxHealth = 50;
		speed = 0.75f;
		attackType = UnitAttackType.BLUNT;
		bloodType = UnitBloodType.GREEN;
		isAbleToHaveEmbeddedProjectiles = false;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer ()
	{
		// Called first because the steps below add to _unitLayer, which this method never assigns.
		base.BuildContainer ();

		// Animations
		_movingAnimator = new FSpriteAnimator (MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator (ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator (DYING_ANIMATION, 1);

		// Main sprite
		_mainSprite = UIConstants.BattlefieldSprite (_movingAnimator.GetCurrentFrame ());
		_unitLayer.AddChild (_mainSprite);
		// Shifts the sprite −14 on y within _unitLayer, which is set after the sprite is added to
		// that layer.
		_mainSprite.y = -14;

		// Setup animations
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	/// <summary>
	/// Base damage is dealt first. Poison is then applied using the current damage value, so its
	/// strength follows rank. For example, rank 1 gives 12 damage and 12 poison.
	/// </summary>
	public override void Hit ()
	{
		// Damage target
		base.Hit ();

		// Apply poison to target
		EffectsManager.ApplyPoisonEffect (attackTarget, damage);
	}

	protected override void PlayDeathSound ()
	{
		// Plays one fixed clip instead of a random pick, and passes 0.6 as the third argument
		// where the other units pass 1.
		_battlefield.PlaySoundAt ("sounds/spider_death", positionInMetres.x, 0.6f);
	}

	public override void SetRank (int rank)
	{
		// Runs first so that _rank holds the new value. The lines below then overwrite damage and
		// maxHealth. For example, rank 2 gives 6 × 3 = 18 damage and 50 × 3 = 150 max health, and
		// poison rises with the damage.
		base.SetRank (rank);

		damage = 6 * (_rank + 1);
		maxHealth = 50 * (_rank + 1);
	}
}
