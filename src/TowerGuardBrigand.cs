/*
 * Sets up a good-side archer whose arrows carry an extra poison amount on top of their normal
 * damage. Init stores a poison value of 3 through the poisonDamage property. CreateProjectile
 * copies that value into whichever arrow it builds: a homing tower arrow aimed at the current
 * attack target when isInTower is set, or a plain poison arrow otherwise. The shared frame lists,
 * the three animators drawing into one sprite, and the sounds placed at the unit's x work the same
 * way as in the other tower guards.
 */
using UnityEngine;

public class TowerGuardBrigand : TowerGuardUnit {
	protected static FSpriteAnimation MOVING_ANIMATION;
	protected static FSpriteAnimation ATTACKING_ANIMATION;
	protected static FSpriteAnimation DYING_ANIMATION;
	/// <summary>
	/// Copied into each arrow when it is made, so a change affects only arrows shot afterwards.
	/// </summary>
	protected int _poisonDamage;

	/// <summary>
	/// 12 shooting frames and 13 dying frames at 0.1 s give 1.2 s and 1.3 s.
	/// </summary>
	static TowerGuardBrigand() {
		MOVING_ANIMATION = new FSpriteAnimation();
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("green_archer_moving_e_7", 0.1f);
		ATTACKING_ANIMATION = new FSpriteAnimation();
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("green_archer_attacking_e_11", 0.1f);
		DYING_ANIMATION = new FSpriteAnimation();
		DYING_ANIMATION.AddFrame("green_archer_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_10", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_11", 0.1f);
		DYING_ANIMATION.AddFrame("green_archer_dying_e_12", 0.1f);
	}


	public TowerGuardBrigand(Battlefield battlefield) : base(battlefield) {   }
	protected override void Init() {
		SetInitialPositionInMetres(-1f);
		side = UnitAllegiance.GOOD;
		maximumAttackRange = 5;
		damage = 12;
		// Set through the property, which only writes the backing field.
		poisonDamage = 3;
		maxHealth = 70;
		speed = 2;
		path = TOWER_GUARD_PATH;
		bloodType = UnitBloodType.RED;
		_projectileLoosedDelay = 0.5f;
		// Tower shots deal 22 against 12 on the ground, each a little below the archer's 24 and
		// 14.
		damageInTower = 22;
		minimumAttackRangeInTower = 2f;
		maximumAttackRangeInTower = 8f;
		// Starts walking; Init sets no other starting state.
		defaultState = UnitState.MOVING;
	}

	protected override void BuildContainer() {
		base.BuildContainer();
		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		// No special frames for this unit.
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// No y offset here, unlike the Swordsman.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	/// <summary>
	/// Plain read and write of _poisonDamage, with no range check; 0 or negative values pass
	/// straight through.
	/// </summary>
	public int poisonDamage {
		get {
			return _poisonDamage;
		}
		set {
			_poisonDamage = value;
		}
	}

	public override Projectile CreateProjectile()
	{
		if (isInTower)
		{
			// The tower arrow's constructor reads the target's path, so an attack target must be
			// set whenever this runs in the tower.
			TowerPoisonArrowProjectile tower_pap = new TowerPoisonArrowProjectile(_battlefield, this, _attackTarget);
			// Poison is set after construction, so the arrow gets this unit's current value.
			tower_pap.poisonDamage = _poisonDamage;
			return tower_pap;
		} else {
			PoisonArrowProjectile pap = new PoisonArrowProjectile(_battlefield, this);
			// The ground arrow gets the same poison value as the tower arrow would.
			pap.poisonDamage = _poisonDamage;
			return pap;
		}
	}

	public override void DoShootProjectileEffects() 
	{
		// Uses the same shot sound as the archer, placed at this unit's x.
		_battlefield.PlaySoundAt("sounds/arrow_shoot", positionInMetres.x, 1f);
	}

	protected override void PlayDeathSound() {
		// A random entry of the shared male death list, played at the unit's x.
		string sndEffect = SOUND_EFFECTS_MALE_DEATH[Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sndEffect, positionInMetres.x, 1f);
	}
}
