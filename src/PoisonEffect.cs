/*
 * Deals damagePerTick as a poison hit on each tick and tints the target green.
 * EffectsManager.ApplyPoisonEffect spreads the total damage over three seconds.
 */
using UnityEngine;

public class PoisonEffect : TickingUnitEffect {
	
	public static Color ADDITIVE_COLOR = new Color (0, 0.3f, 0, 1f);
	
	protected int _damagePerTick;
	
	public PoisonEffect(Unit target) : base(target) {
		
		_id = UnitEffects.POISON;
	}
	
	public int damagePerTick {
		get { return _damagePerTick; }
		set { _damagePerTick = value; }
	}
	
	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}
	
	protected override void Tick() {
		
		// A hit skipped on a dead or unattackable target still consumes a tick.
		if (!target.isDead && target.isAttackable) {
			target.TakeHit(null, damagePerTick, UnitAttackType.POISON);
		}
	}
	
	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_poison_icon";
		} else {
			return "evil_unit_effect_poison_icon";
		}
	}
}
