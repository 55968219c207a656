/*
 * Heals healPerTick on each tick, capped at the target's maximum health. It shows heal particles
 * for the amount actually restored.
 */
using UnityEngine;

public class HealingEffect : TickingUnitEffect {
	
	protected int _healPerTick;
	
	public HealingEffect(Unit target) : base(target) {
		
		_id = UnitEffects.HEALING;
	}
	
	public int healPerTick {
		get { return _healPerTick; }
		set { _healPerTick = value; }
	}
	
	protected override void Tick() {
		int healing = _healPerTick;
		// At health 49 of 50 with 2 per tick, it heals 1. A full unit heals 0, and the particles
		// are still requested with 0.
		if (_target.health + _healPerTick > _target.maxHealth) {
			healing = _target.maxHealth - _target.health;
		}
		_target.health += healing;
		_target.battlefield.GetBloodParticleManger(_target).AddGoodHealParticles(healing, _target);
	}

	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_healing_icon";
		} else {
			return "evil_unit_effect_healing_icon";
		}
	}
}
