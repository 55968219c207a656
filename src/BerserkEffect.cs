/*
 * Speeds up a berserk unit's updates and scales its damage, while drawing a red glow over it. The
 * glow sprite and the icon name both depend on which side the target is on.
 */
using UnityEngine;

public class BerserkEffect : UnitEffect {

	protected FContainer _overlay;
	
	public BerserkEffect(Unit target)
	: base(target) {
		
		_id = UnitEffects.BERSERK;
		
		// The overlay is built once here and returned unchanged by every GetOverlayContainer call.
		_overlay = new FContainer();
		FSprite sprite = null;
		if (target.side == UnitAllegiance.GOOD) {
			sprite = UIConstants.BattlefieldSprite("good_glow_red");
		} else {
			sprite = UIConstants.BattlefieldSprite("glow_red");
		}
		_overlay.AddChild(sprite);
	}
	
	protected static Color ADDITIVE_COLOR = new Color(0.4f, 0.1f, 0.1f, 1f);
	
	public override float GetAdjustedUpdateTime(float seconds) {
		// A 0.1 s step becomes 0.15 s.
		return seconds * 1.5f;
	}

	/// <summary>
	/// The cast truncates toward zero: 7 damage gives 10.5, returned as 10.
	/// </summary>
	public override int GetAdjustedDamage(int damage) {
		return (int)(damage * 1.5f);
	}
	
	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}
	
	public override FContainer GetOverlayContainer() {
		return _overlay;
	}

	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_berserk_icon";
		} else {
			return "evil_unit_effect_berserk_icon";
		}
	}
}
