/*
 * Marks a unit with a blue glow over it and the cold icon, both chosen by the target's side. It
 * changes neither timing, damage nor tint.
 */
using UnityEngine;

public class ColdAuraEffect : UnitEffect {
	
	protected FContainer _overlay;
	
	public ColdAuraEffect(Unit target)
	: base(target) {
		
		_id = UnitEffects.COLD_AURA;
		
		_overlay = new FContainer();
		
		FSprite sprite = null;
		if (target.side == UnitAllegiance.GOOD) {
			sprite = UIConstants.BattlefieldSprite("good_glow_blue");
		} else {
			sprite = UIConstants.BattlefieldSprite("glow_blue");
		}
		_overlay.AddChild(sprite);
	}
	
	public override FContainer GetOverlayContainer() {
		return _overlay;
	}

	/// <summary>
	/// Uses the same icon names as ColdEffect.
	/// </summary>
	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_cold_icon";
		} else {
			return "evil_unit_effect_cold_icon";
		}
	}
}
