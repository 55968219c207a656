/*
 * Drains the target with 1-point bleeding hits on each tick. While the vampire lives, it adds
 * twice the drained amount to the vampire's health. The target's scaled time stops meanwhile.
 */
using UnityEngine;

public class VampireBloodSuckingEffect : TickingUnitEffect {
	
	protected static Color ADDITIVE_COLOR = new Color(0.2f, 0f, 0f, 1f);
	
	protected int _damagePerTick;
	protected Unit _vampire;
	
	public VampireBloodSuckingEffect(Unit target, Unit vampire) : base(target) {
		
		_id = UnitEffects.VAMPIRE_BLOOD_SUCKING;
		_vampire = vampire;
	}
	
	public int damagePerTick {
		get { return _damagePerTick; }
		set { _damagePerTick = value; }
	}
	
	protected override void Tick() {
		
		if (!_target.isDead && _target.isAttackable) {
			_target.TakeHit(null, damagePerTick, UnitAttackType.BLEEDING);
			
			// There is no cap against maxHealth here: 1 damage per tick adds 2 health to the
			// vampire.
			if (!_vampire.isDead) {
				_vampire.health += damagePerTick * 2;
			}
		}
	}
	
	public override float GetAdjustedUpdateTime(float seconds) {
		// Holds the target in place for as long as the drain lasts.
		return 0f;
	}

	public override Color GetAdditiveColor() {
		return ADDITIVE_COLOR;
	}

	public override string GetIconElementName() {
		// Only good-side targets show an icon.
		if (target.side == UnitAllegiance.GOOD) {
			return "good_unit_effect_vampire_icon";
		} else {
			return null;
		}
	}
}
