/*
 * Deals damagePerTick as a bleeding hit on each tick that TickingUnitEffect schedules, and picks
 * its icon by the target's side.
 */
using UnityEngine;

public class BleedingEffect : TickingUnitEffect {

	protected int _damagePerTick;
	
	public BleedingEffect(Unit target) : base(target) {
		
		_id = UnitEffects.BLEEDING;
	}
	
	public int damagePerTick {
		get { return _damagePerTick; }
		set { _damagePerTick = value; }
	}
	
	protected override void Tick() {
		
		// A dead or unattackable target takes no hit, but TickingUnitEffect still counts the tick
		// as used.
		if (!_target.isDead && _target.isAttackable) {
			_target.TakeHit(null, damagePerTick, UnitAttackType.BLEEDING);
		}
	}

	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_bleeding_icon";
		} else {
			return "evil_unit_effect_bleeding_icon";
		}
	}
}
