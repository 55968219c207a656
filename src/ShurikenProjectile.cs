/*
 * Creates a projectile that flies horizontally from its shooter, spinning through a shared
 * eight-frame animation and showing an embedded frame once it hits. Init copies position, damage,
 * side and path from the shooter and sets a range limit on x. BuildContainer attaches the animated
 * sprite, and SetState and Update change it as the state changes.
 */
using UnityEngine;

public class ShurikenProjectile : Projectile
{
	/// <summary>
	/// Shared by all instances and built once; eight frames at 0.025 s each make one spin every 0.2
	/// s.
	/// </summary>
	protected static FSpriteAnimation SHURIKEN_ANIMATION;
	protected FSpriteAnimator _shurikenAnimator;
	protected FSprite _shurikenSprite;

	static ShurikenProjectile() {
		SHURIKEN_ANIMATION = new FSpriteAnimation();
		SHURIKEN_ANIMATION.AddFrame("shuriken_0", 0.025f);
		SHURIKEN_ANIMATION.AddFrame("shuriken_1", 0.025f);
		SHURIKEN_ANIMATION.AddFrame("shuriken_2", 0.025f);
		SHURIKEN_ANIMATION.AddFrame("shuriken_3", 0.025f);
		SHURIKEN_ANIMATION.AddFrame("shuriken_4", 0.025f);
		SHURIKEN_ANIMATION.AddFrame("shuriken_5", 0.025f);
		SHURIKEN_ANIMATION.AddFrame("shuriken_6", 0.025f);
		SHURIKEN_ANIMATION.AddFrame("shuriken_7", 0.025f);
	}

	public ShurikenProjectile(Battlefield battlefield, Unit shooter) : base(battlefield, shooter) {
	}

	protected override void Init(Unit shooter) {
		speed = 5.0f;
		_positionInMetres.x = shooter.positionInMetres.x;
		_positionInMetres.y = shooter.positionInMetres.y - 0.1f;
		damage = shooter.damage;
		side = shooter.side;
		path = shooter.path;
		// A side other than GOOD or EVIL leaves direction and rangeLimitX unset here.
		if (side == UnitAllegiance.GOOD) {
			direction = UnitDirection.EAST;
			// Example: a shooter at x 3.0 with range 1.5 gives a limit of 4.7.
			rangeLimitX = _positionInMetres.x + shooter.maximumAttackRange + 0.2f; // Add slight buffer for visualization
		} else if (side == UnitAllegiance.EVIL) {
			direction = UnitDirection.WEST;
			rangeLimitX = _positionInMetres.x - shooter.maximumAttackRange - 0.2f; // Subtract slight buffer for visualization
		}
		SetState(ProjectileState.JUST_SHOT);
	}

	protected override void BuildContainer() {
		base.BuildContainer();
		_shurikenAnimator = new FSpriteAnimator(SHURIKEN_ANIMATION);
		_shurikenSprite = UIConstants.BattlefieldSprite(_shurikenAnimator.GetCurrentFrame());
		_shurikenSprite.y = -7f;
		_shurikenAnimator.target = _shurikenSprite;
		_container.AddChild(_shurikenSprite);
	}

	public override void SetState(ProjectileState state) {
		// Repeating the current state skips base.SetState and reapplying the frame.
		if (state == _state) {
			return; // Nothing to do here.
		}
		base.SetState(state);
		if (_state == ProjectileState.HIT_TARGET) {
			_shurikenSprite.SetElementByName("shuriken_embedded_east");
		}
	}

	public override void Update(float seconds) {
		base.Update(seconds);
		// The animator advances only while FLYING, so the sprite stops spinning in any other
		// state.
		if (_state == ProjectileState.FLYING)
			_shurikenAnimator.Update(seconds);
	}
}
