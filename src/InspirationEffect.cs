/*
 * Speeds the target up by multiplying its update time by speedUpFactor, default 2, and tints it
 * grey. EffectsManager may overwrite the factor while extending a live effect.
 */
using UnityEngine;

public class InspirationEffect : UnitEffect {

	protected float _speedUpFactor = 2f;
	
	public InspirationEffect(Unit target, float speedUpFactor = 2f)
	: base(target) {

		_id = UnitEffects.INSPIRATION;
		_speedUpFactor = speedUpFactor;
	}

	public float speedUpFactor {
		get { return _speedUpFactor; }
		set { _speedUpFactor = value; }
	}
	
	public override float GetAdjustedUpdateTime(float seconds) {
		// Factor 2 turns a 0.1 s step into 0.2 s; a factor below 1 would slow the unit instead.
		return seconds * speedUpFactor;
	}
	
	protected static Color ADDITIVE_COLOR = new Color(0.3f, 0.3f, 0.3f, 1f);
	
	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}

	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_inspiration_icon";
		} else {
			return "evil_unit_effect_inspiration_icon";
		}
	}
}
