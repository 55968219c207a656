/*
 * Sets up a GOOD-side archer that starts at -1 metres, walks east by default and shoots arrows
 * that can pass through units. The static constructor fills the three frame sequences once, and
 * every instance shares them. BuildContainer gives each instance its own animators, all aimed at
 * one main sprite. Init lays these stats over the ProjectileUnit defaults. CreateProjectile passes
 * the current penetration count to each new arrow, so changing arrowPenetration affects only
 * arrows created after the change.
 */
using System;

public class ScarletWill : ProjectileUnit
{
	static protected FSpriteAnimation MOVING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation ATTACKING_ANIMATION = new FSpriteAnimation();
	static protected FSpriteAnimation DYING_ANIMATION = new FSpriteAnimation();

	protected int _arrowPenetration;

	/// <summary>
	/// This runs once before the type is first used. At 0.1 s a frame, the 8-frame walk cycle lasts
	/// 0.8 s, and the 13-frame attack and death sequences each last 1.3 s.
	/// </summary>
	static ScarletWill()
	{
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_0", 0.1f);
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_1", 0.1f);
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_2", 0.1f);
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_3", 0.1f);
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_4", 0.1f);
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_5", 0.1f);
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_6", 0.1f);
		MOVING_ANIMATION.AddFrame("red_archer_moving_e_7", 0.1f);

		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_0", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_1", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_2", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_3", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_4", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_5", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_6", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_7", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_8", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_9", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_10", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_11", 0.1f);
		ATTACKING_ANIMATION.AddFrame("red_archer_attacking_e_12", 0.1f);

		DYING_ANIMATION.AddFrame("red_archer_dying_e_0", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_1", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_2", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_3", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_4", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_5", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_6", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_7", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_8", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_9", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_10", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_11", 0.1f);
		DYING_ANIMATION.AddFrame("red_archer_dying_e_12", 0.1f);
	}

	public ScarletWill(Battlefield battlefield) : base(battlefield)
	{
	}

	/// <summary>
	/// CreateProjectile reads this each time it builds an arrow, so a new value reaches only arrows
	/// built afterwards.
	/// </summary>
	public int arrowPenetration
	{
		get { return _arrowPenetration; }
		set { _arrowPenetration = value; }
	}

	override protected void Init()
	{
		// This runs first so that the values below overwrite the ProjectileUnit defaults and not
		// the other way round.
		base.Init();

		SetInitialPositionInMetres(-1);
		side = UnitAllegiance.GOOD;
		direction = UnitDirection.EAST;
		// A 5 m reach lets this unit fire from well behind the 0.6 m melee units.
		maximumAttackRange = 5;
		damage = 10;
		maxHealth = 200;
		speed = 1.0f;
		bloodType = UnitBloodType.RED;
		_projectileLoosedDelay = 0.8f;
		// Default of two targets hit (one passed through); raise it to let each arrow carry on through more units.
		_arrowPenetration = 1;
		defaultState = UnitState.MOVING;
	}

	override protected void BuildContainer()
	{
		base.BuildContainer();

		_movingAnimator = new FSpriteAnimator(MOVING_ANIMATION);
		_attackingAnimator = new FSpriteAnimator(ATTACKING_ANIMATION, 1);
		_specialAnimator = null;
		_dyingAnimator = new FSpriteAnimator(DYING_ANIMATION, 1);
		// The sprite starts on a walking frame, which matches the MOVING default state. All three
		// animators then drive this one sprite, so whichever animator is running sets the frame
		// shown.
		_mainSprite = UIConstants.BattlefieldSprite(_movingAnimator.GetCurrentFrame());
		_unitLayer.AddChild(_mainSprite);
		_movingAnimator.target = _mainSprite;
		_attackingAnimator.target = _mainSprite;
		_dyingAnimator.target = _mainSprite;
	}

	override public Projectile CreateProjectile()
	{
		// Each call builds a new arrow that carries the penetration count as it stands at that
		// moment.
		return new PenetratingArrowProjectile(battlefield, this, _arrowPenetration);
	}

	override public void DoShootProjectileEffects()
	{
		// The shot sound is placed at the unit's x position in metres, at full volume.
		battlefield.PlaySoundAt("sounds/arrow_shoot", positionInMetres.x, 1.0f);
	}

	override protected void PlayDeathSound()
	{
		// Unity's integer Random.Range excludes its upper bound, so the index runs from 0 to
		// Length-1 and any clip in the array can be picked.
		string sound = SOUND_EFFECTS_MALE_DEATH[UnityEngine.Random.Range(0, SOUND_EFFECTS_MALE_DEATH.Length)];
		_battlefield.PlaySoundAt(sound, positionInMetres.x, 1.0f);
	}
}
