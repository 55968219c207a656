/*
 * Burns the target for damagePerTick passive damage on each tick and tints it yellowish. Each tick
 * also throws a fire spark, picked by side. Only evil-side targets show an icon.
 */
using UnityEngine;

public class VampireSunlightEffect : TickingUnitEffect {
	
	protected int _damagePerTick;
	
	public VampireSunlightEffect(Unit target) : base(target) {
		
		_id = UnitEffects.VAMPIRE_SUNLIGHT_EFFECT;
	}
	
	public int damagePerTick {
		get { return _damagePerTick; }
		set { _damagePerTick = value; }
	}
	
	protected static Color ADDITIVE_COLOR = new Color (0.15f, 0.15f, 0f, 1f);
	
	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}
	
	protected override void Tick() {
		
		// A dead or unattackable target gets neither damage nor spark, but the tick is still used.
		if (!target.isDead && target.isAttackable) {
			target.TakeHit(null, damagePerTick, UnitAttackType.PASSIVE);
			// The particle manager is fetched per target, and the spark is placed at the target's
			// y position in metres.
			BloodParticleManager bloodParticleManager = target.battlefield.GetBloodParticleManger(target);
			if (target.side == UnitAllegiance.GOOD) {
				bloodParticleManager.AddGoodFireSpark(target, target.positionInMetres.y);
			} else {
				bloodParticleManager.AddEvilFireSpark(target, target.positionInMetres.y);
			}
		}
	}

	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return null;
		} else {
			return "evil_unit_effect_sunlight_icon";
		}
	}
}
