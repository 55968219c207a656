/*
 * Builds a stationary evil caster placed one metre inside the far end of the field that attacks by
 * launching fireballs through its ProjectileUnit base. It has no moving animator: speed is 0, the
 * default state is STANDING, and its sprite starts on the attack animation. The constructor sets
 * the rank to 6, and SetRank derives damage and health from it. Each shot creates a new fireball
 * and plays a sound through the global sound player, which takes no position.
 */
using System;

public class NecromancerVillain : ProjectileUnit
{
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	static NecromancerVillain()
	{
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("magier_attacking_w_8", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("magier_dying_w_0", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_1", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_2", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_3", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_4", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_5", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_6", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_7", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_8", 0.1f);
		DYING_ANIMATION.AddFrame("magier_dying_w_9", 0.1f);
	}

	public NecromancerVillain(Battlefield battlefield) : base(battlefield)
	{
		// SetRank(6) gives damage 12 + 4 × 7 = 40 and maxHealth 300 + 100 × 7 = 1000.
		SetRank(6);
	}

	protected override void Init()
	{
		base.Init();
		// widthInMetres - 1 places the unit inside the field, whereas Mummy spawns one metre
		// outside it.
		SetInitialPositionInMetres(_battlefield.widthInMetres - 1f);
		direction = UnitDirection.WEST;
		side = UnitAllegiance.EVIL;
		maximumAttackRange = 5f;
		damage = 12;
		maxHealth = 400;
		speed = 0f;
		attackType = UnitAttackType.FIREBALL;
		bloodType = UnitBloodType.RED;
		path = 1;
		isKnockbackable = false;
		isFearable = false;
		_projectileLoosedDelay = 0.6f;
		defaultState = UnitState.STANDING;
	}

	protected override void BuildContainer()
	{
		base.BuildContainer();
		// With the moving and special animators null, only the attacking and dying animators are
		// ever aimed at the sprite.
		_movingAnimator = null;
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		_mainSprite = UIConstants.BattlefieldSprite(_attackingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override Projectile CreateProjectile()
	{
		// A new fireball is created on every call, with this unit passed as its owner argument.
		return new FireballProjectile(battlefield, this);
	}

	public override void DoShootProjectileEffects()
	{
		// This sound goes through the global instance rather than _battlefield.PlaySoundAt, so
		// unlike the death sound it has no position on the field.
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/fireball_shoot", 1f);
	}

	protected override void PlayDeathSound()
	{
		var str = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(str, positionInMetres.x, 1f);
	}

	public override void SetRank(int rank)
	{
		base.SetRank(rank);
		// Rank 0 gives damage 16 and health 400, and each further rank adds 4 damage and 100
		// health.
		damage = 12 + 4 * (_rank + 1);
		maxHealth = 300 + 100 * (_rank + 1);
	}
}
