/*
 * Stops the target's scaled time while frozen, tints it blue and deals damagePerTick as passive
 * damage on each tick. It draws a frozen sprite that fades in and out, and plays a breaking-ice
 * sound once.
 */
using UnityEngine;

public class FreezeEffect : TickingUnitEffect {
	
	protected int _damagePerTick;
	protected FContainer _overlay;
	protected FSprite _frozenSprite;
	protected bool _soundIsPlayed;
	
	public FreezeEffect(Unit target) : base(target) {
		
		_id = UnitEffects.FREEZE;
		
		_overlay = new FContainer();
		_frozenSprite = null;
		if (target.side == UnitAllegiance.GOOD) {
			_frozenSprite = UIConstants.BattlefieldSprite("good_frozen");
		} else {
			_frozenSprite = UIConstants.BattlefieldSprite("evil_frozen");
		}
		_overlay.AddChild(_frozenSprite);
	}
	
	public int damagePerTick {
		get { return _damagePerTick; }
		set { _damagePerTick = value; }
	}
	
	public override void Update(float seconds) {
		// Ticks and aging run first, so the fade below uses the updated age.
		base.Update(seconds);
		// The flag makes the sound play on the first Update only, not on every frame.
		if (!_soundIsPlayed) {
			_target.battlefield.PlaySoundAt("sounds/icicles_break_and_drop", _target.positionInMetres.x, 1f);
			_soundIsPlayed = true;
		}
		// Fades apply only to limited freezes; an unlimited one leaves alpha untouched.
		if (maxAge != MAX_AGE_UNLIMITED) {
			// Alpha ramps up over the first 0.25 s, so age 0.1 gives 0.4. It ramps down over the
			// last 0.25 s, so 0.05 s left gives 0.2.
			if (age < 0.25f) {
				_frozenSprite.alpha = age * 4f;
			} else if (maxAge - age < 0.25f) {
				_frozenSprite.alpha = (maxAge - age) * 4f;
			} else {
				_frozenSprite.alpha = 1f;
			}
		}
	}

	public override float GetAdjustedUpdateTime(float seconds) {
		// Every step is scaled to zero seconds while the effect is present.
		return 0f;
	}
	
	protected static Color ADDITIVE_COLOR = new Color(0.3f, 0.3f, 0.6f, 1f);
	
	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}
	
	protected override void Tick() {
		
		// A dead or unattackable target takes no damage, but the tick is still used.
		if (!target.isDead && target.isAttackable) {
			target.TakeHit(null, damagePerTick, UnitAttackType.PASSIVE);
		}
	}
	
	public override FContainer GetOverlayContainer() {
		return _overlay;
	}
	
	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_freeze_icon";
		} else {
			return "evil_unit_effect_freeze_icon";
		}
	}
}
