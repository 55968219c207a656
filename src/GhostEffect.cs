/*
 * Slows the target to three quarters speed, tints it blue and draws a blue glow over it. It uses
 * the same glow sprites as ColdAuraEffect and has no icon.
 */
using UnityEngine;

public class GhostEffect : UnitEffect {
	
	protected FContainer _overlay;
	
	public GhostEffect(Unit target) : base(target) {
		
		_id = UnitEffects.GHOST;
		
		_overlay = new FContainer();
		
		FSprite sprite = null;
		if (target.side == UnitAllegiance.GOOD) {
			sprite = UIConstants.BattlefieldSprite("good_glow_blue");
		} else {
			sprite = UIConstants.BattlefieldSprite("glow_blue");
		}
		_overlay.AddChild(sprite);
	}
	
	public override float GetAdjustedUpdateTime(float seconds) {
		// A 0.2 s step becomes 0.15 s.
		return seconds * 0.75f;
	}
	
	/// <summary>
	/// The tint colour uses alpha 0.8, unlike the other effects' 1.
	/// </summary>
	protected static Color ADDITIVE_COLOR = new Color (0.1f, 0.1f, 0.4f, 0.8f);
	
	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}
	
	public override FContainer GetOverlayContainer() {
		return _overlay;
	}
}
