/*
 * Slowly regenerates the target with 1-point ticks, capped at its maximum health, and shows a
 * green glow. Only evil-side targets get an icon.
 */
using UnityEngine;

public class UndeadRecuperationEffect : TickingUnitEffect {

	protected int _healPerTick;
	
	protected FContainer _overlay;
	
	public UndeadRecuperationEffect(Unit target) : base(target) {
		
		_id = UnitEffects.UNDEAD_RECUPERATION;
		
		_overlay = new FContainer();

		FSprite sprite = null;
		if (target.side == UnitAllegiance.GOOD) {
			sprite = UIConstants.BattlefieldSprite("good_glow_green");
		} else {
			sprite = UIConstants.BattlefieldSprite("glow_green");
		}
		_overlay.AddChild(sprite);
		
		_healPerTick = 1;
		// A full heal of 1 point per tick takes about 5 s: maxHealth 50 ticks every 0.1 s.
		_tickInterval = 5f / target.maxHealth; // in seconds
		// With int.MaxValue ticks, the tick count never ends the effect in practice.
		numberOfTicks = int.MaxValue;
	}
	
	public int healPerTick {
		get { return _healPerTick; }
		set { _healPerTick = value; }
	}
	
	public override FContainer GetOverlayContainer() {
		return _overlay;
	}
	
	protected override void Tick() {
		int newHealth = target.health;
		newHealth += healPerTick;
		// Caps the new health at the maximum, so health at the maximum stays there.
		if (newHealth > target.maxHealth) {
			newHealth = target.maxHealth;
		}
		target.health = newHealth;
	}

	public override string GetIconElementName() {
		if (target.side == UnitAllegiance.GOOD) {
			return null;
		} else {
			return "evil_unit_effect_recuperation_icon";
		}
	}
}
