/*
 * Slows the target to half speed, tints it blue and deals damagePerTick as a passive hit on each
 * tick. EffectsManager.ApplyColdEffect creates it or merges new cold into a live one.
 */
using UnityEngine;

public class ColdEffect : TickingUnitEffect {
	
	protected int _damagePerTick;
	
	public ColdEffect(Unit target) : base(target) {
		
		_id = UnitEffects.COLD;
	}
	
	public int damagePerTick {
		get { return _damagePerTick; }
		set { _damagePerTick = value; }
	}
	
	public override float GetAdjustedUpdateTime(float seconds) {
		// A 0.2 s step becomes 0.1 s.
		return seconds * 0.5f;
	}
	
	protected static Color ADDITIVE_COLOR = new Color(0f, 0f, 0.5f, 1f);

	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}
	
	protected override void Tick() {
		
		// A hit skipped on a dead or unattackable target still uses up a tick.
		if (!_target.isDead && _target.isAttackable) {
			_target.TakeHit(null, damagePerTick, UnitAttackType.PASSIVE);
		}
	}
	
	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_cold_icon";
		} else {
			return "evil_unit_effect_cold_icon";
		}
	}
}
