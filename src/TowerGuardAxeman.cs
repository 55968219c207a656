/*
 * Sets up a good-side axe thrower that works on the ground or from a tower. Init sets both stat
 * groups, and at each shot isInTower decides whether a homing tower axe aimed at the current
 * attack target is made or a plain axe carrying only the shooter. Class-wide frame lists feed
 * per-instance animators that share one sprite. The throw sound goes through the global sound
 * player, while the death cry is placed at the unit's x.
 */
using UnityEngine;

public class TowerGuardAxeman : TowerGuardUnit {
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	/// <summary>
	/// At 0.1 s per frame the 13-frame throw lasts 1.3 s, longer than the archer's 1.1 s draw.
	/// </summary>
	static TowerGuardAxeman() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("axe_stan_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_11", 0.1f);
		ATTACKING_ANIMATION.AddFrame("axe_stan_attacking_e_12", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("axe_stan_dying_e_8", 0.1f);
	}


	public TowerGuardAxeman(Battlefield battlefield) : base(battlefield) {   }
	protected override void Init() {
		SetInitialPositionInMetres(-1f);
		side = UnitAllegiance.GOOD;
		// Ground reach 4; from the tower, range spans 2 to 7 and damage goes from 14 to 24.
		maximumAttackRange = 4;
		damage = 14;
		maxHealth = 80;
		speed = 2.0f;
		path = TOWER_GUARD_PATH;
		bloodType = UnitBloodType.RED;
		// 1 s here, against 0.5 s for the archer and brigand.
		_projectileLoosedDelay = 1f;
		damageInTower = 24;
		minimumAttackRangeInTower = 2f;
		maximumAttackRangeInTower = 7f;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer() {
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// No special frames for this unit.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// Starts on the walk animation's current frame; no y offset is applied.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override Projectile CreateProjectile()
	{
		// The tower axe's constructor reads the target's path, so an attack target is needed when
		// this unit is in the tower.
		if (isInTower)
		{
			// Reached through the battlefield and attackTarget properties, where the archer and
			// brigand use the backing fields.
			return new TowerAxeProjectile(battlefield, this, attackTarget); 
		} else {
			return new AxeProjectile(battlefield, this); 
		}
	}

	public override void DoShootProjectileEffects() 
	{
		// Plays without a position, unlike the other sounds in these units, which go through the
		// battlefield at the unit's x.
		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/axe_throw", 1.0f);
	}

	protected override void PlayDeathSound() {
		// A random male death cry; the int overload of Random.Range keeps the index below Length.
		string sndEffect = SOUND_EFFECTS_MALE_DEATH[Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sndEffect, positionInMetres.x, 1f);
	}
}
