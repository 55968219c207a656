/*
 * Carries the FEAR id with isDisablingAttack set. It adds no overlay, tint or timing change and
 * picks its icon by the target's side.
 */
using UnityEngine;

public class FearEffect : UnitEffect {
	
	protected FSprite _fearSprite;
	protected FContainer _overlayContainer;
	protected float _bobTime = -0.5f;
	protected int _bobDirection = -1;
	
	public FearEffect(Unit target) : base(target) {
		
		_id = UnitEffects.FEAR;
		
		_isDisablingAttack = true;
	}
	
	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_fear_icon";
		} else {
			return "evil_unit_effect_fear_icon";
		}
	}
}
