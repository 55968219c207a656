/*
 * Sets up a good-side bowman that fights either on the ground or from a tower. Init sets both the
 * field stats and the tower stats, and at each shot isInTower picks which kind of arrow is made.
 * The tower arrow gets the current attack target so it can home on it; the ground arrow gets only
 * the shooter. Frame lists are shared by the class, and the three animators draw into one sprite.
 * Both sounds play at the unit's x position.
 */
using UnityEngine;

public class TowerGuardArcher : TowerGuardUnit {
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;

	/// <summary>
	/// At 0.1 s per frame: walking loops in 0.8 s, shooting takes 1.1 s over 11 frames, dying 0.9
	/// s.
	/// </summary>
	static TowerGuardArcher() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("bow_stan_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("bow_stan_attacking_e_10", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("bow_stan_dying_e_8", 0.1f);
	}


	public TowerGuardArcher(Battlefield battlefield) : base(battlefield) {   }
	protected override void Init() {
		SetInitialPositionInMetres(-1f);
		side = UnitAllegiance.GOOD;
		// Ground reach is 5; in the tower, range spans 2 to 8 and damage rises from 14 to 24.
		maximumAttackRange = 5;
		damage = 14;
		maxHealth = 70;
		speed = 2;
		// Uses the dedicated tower-guard path instead of a battle lane.
		path = TOWER_GUARD_PATH;
		bloodType = UnitBloodType.RED;
		_projectileLoosedDelay = 0.5f;
		damageInTower = 24;
		minimumAttackRangeInTower = 2f;
		maximumAttackRangeInTower = 8;
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer() {
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// No special animation for this unit.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// No y offset, unlike the Swordsman's -3.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	public override Projectile CreateProjectile() 
	{
		// The tower arrow's constructor reads the target's path, so an attack target must be set
		// whenever this runs in the tower.
		if (isInTower) {
			return new TowerArrowProjectile(_battlefield, this, _attackTarget);
		} else {
			return new ArrowProjectile(_battlefield, this);
		}
	}

	public override void DoShootProjectileEffects() 
	{
		// Played at the archer's x so the battlefield can place the sound.
		_battlefield.PlaySoundAt("sounds/arrow_shoot", positionInMetres.x, 1f);
	}

	protected override void PlayDeathSound() {
		// Random.Range with ints excludes the upper bound, so any entry of the list can be chosen.
		string sndEffect = SOUND_EFFECTS_MALE_DEATH[Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sndEffect, positionInMetres.x, 1f);
	}
}
