/*
 * Static helpers that build unit effects, fill in damage, tick count, interval and duration, and
 * attach them with AddUnitEffect. Damage-over-time effects split their total into 1-point ticks
 * spread over a duration. Stun, inspiration, berserk and fear instead extend a live effect of the
 * same id, and cold merges its remaining damage into a live one.
 */
using UnityEngine;

public class EffectsManager {

	public EffectsManager() {
	}

	/// <summary>
	/// Damage 6 gives six 1-point ticks every 0.5 s, three seconds in all. No maxAge is set, so the
	/// tick count alone ends the effect.
	/// </summary>
	public static void ApplyPoisonEffect(Unit target, int damage) {
		PoisonEffect effect = new PoisonEffect(target);
		effect.damagePerTick = 1;
		effect.numberOfTicks = damage;
		effect.tickInterval = 3f / damage;
		target.AddUnitEffect(effect);
	}

	/// <summary>
	/// Heal 6 over the default 1.2 s gives six 1-point ticks every 0.2 s.
	/// </summary>
	public static void ApplyHealingEffect(Unit target, int healAmount, float duration = 1.2f) {
		HealingEffect effect = new HealingEffect(target);
		effect.healPerTick = 1;
		effect.numberOfTicks = healAmount;
		effect.tickInterval = duration / healAmount;
		effect.maxAge = duration;
		target.AddUnitEffect(effect);
	}

	public static void ApplyStunEffect(Unit target, float duration) {
		// A live stun is lengthened through Extend instead of a second one being added.
		StunEffect stunEffect = (StunEffect)target.GetUnitEffect(UnitEffects.STUN);
		if (stunEffect != null && stunEffect.isAlive) {
			stunEffect.Extend(duration);
		} else {
			StunEffect effect = new StunEffect(target);
			effect.maxAge = duration;
			target.AddUnitEffect(effect);
		}
	}
	
	public static void ApplyInspirationEffect(Unit target, float speedUpFactor, float duration) {
		InspirationEffect inspirationEffect = (InspirationEffect)target.GetUnitEffect(UnitEffects.INSPIRATION);
		if (inspirationEffect != null && inspirationEffect.isAlive) {
			// The newest speed-up factor replaces the old one even when Extend leaves the duration
			// unchanged.
			inspirationEffect.Extend(duration);
			inspirationEffect.speedUpFactor = speedUpFactor;
		} else {
			InspirationEffect effect = new InspirationEffect(target);
			effect.maxAge = duration;
			effect.speedUpFactor = speedUpFactor;
			target.AddUnitEffect(effect);
		}		
	}
	
	public static void ApplyKnockbackEffect(Unit target, float knockbackSpeed, float duration) {
		// Units that cannot be knocked back or attacked get no effect at all.
		if (!target.isKnockbackable) {
			return;
		}
		if (!target.isAttackable) {
			return;
		}
		KnockbackEffect effect = new KnockbackEffect(target);
		effect.maxAge = duration;
		effect.knockbackSpeed = knockbackSpeed;
		target.AddUnitEffect(effect);
	}
	
	public static void ApplyBleedingEffect(Unit target, int damage, float duration) {
		BleedingEffect effect = new BleedingEffect(target);
		effect.damagePerTick = 1;
		effect.maxAge = duration;
		effect.numberOfTicks = damage;
		// Damage 4 over 2 s gives four ticks every 0.5 s.
		effect.tickInterval = duration / damage;
		target.AddUnitEffect(effect);
	}
	
	public static void ApplyColdEffect(Unit target, int damage, float duration) {
		ColdEffect coldEffect = (ColdEffect)target.GetUnitEffect(UnitEffects.COLD);
		if (coldEffect != null && coldEffect.isAlive) {
			// The remaining damage is the ticks left times damagePerTick, so 3 ticks left plus
			// damage 2 gives 5 ticks. Cold effects added by this method keep MAX_AGE_UNLIMITED
			// (-1), so maxAge - age is negative and Mathf.Max picks duration. The 5 ticks then
			// fall every 0.4 s over 2 s.
			int newDamage = damage + (coldEffect.damagePerTick * coldEffect.numberOfTicks);
			float newDuration = Mathf.Max(duration, coldEffect.maxAge - coldEffect.age);
			coldEffect.damagePerTick = 1;
			coldEffect.numberOfTicks = newDamage;
			// Setting tickInterval also restarts the countdown, so the next tick comes one full
			// new interval later.
			coldEffect.tickInterval = newDuration / newDamage;
		} else {
			ColdEffect effect = new ColdEffect(target);
			effect.damagePerTick = 1;
			effect.numberOfTicks = damage;
			effect.tickInterval = duration / damage;
			target.AddUnitEffect(effect);
		}
	}
	
	/// <summary>
	/// FrostyTrait passes 1 s, so 2 damage ticks every 0.5 s.
	/// </summary>
	public static void ApplyFreezeEffect(Unit target, int damage, float duration = 3f) {
		FreezeEffect effect = new FreezeEffect(target);
		effect.damagePerTick = 1;
		effect.numberOfTicks = damage;
		effect.tickInterval = duration / damage;
		effect.maxAge = duration;
		target.AddUnitEffect(effect);
	}

	public static void ApplyBerserkEffect(Unit target, float duration) {
		BerserkEffect berserkEffect = (BerserkEffect)target.GetUnitEffect(UnitEffects.BERSERK);
		if (berserkEffect != null && berserkEffect.isAlive) {
			berserkEffect.Extend(duration);
		} else {
			BerserkEffect effect = new BerserkEffect(target);
			effect.maxAge = duration;
			target.AddUnitEffect(effect);
		}
	}
	
	public static void ApplyFearEffect(Unit target, float duration) {
		FearEffect fearEffect = (FearEffect)target.GetUnitEffect(UnitEffects.FEAR);
		if (fearEffect != null && fearEffect.isAlive) {
			fearEffect.Extend(duration);
		} else {
			FearEffect effect = new FearEffect(target);
			effect.maxAge = duration;
			target.AddUnitEffect(effect);
		}
	}
	
	/// <summary>
	/// The effect ends by tick count: damage 5 over 1 s gives five ticks 0.2 s apart.
	/// </summary>
	public static void ApplyVampireEffect(Unit target, Unit vampire, int damage, float duration = 1f) {
		VampireBloodSuckingEffect effect = new VampireBloodSuckingEffect(target, vampire);
		effect.damagePerTick = 1;
		effect.numberOfTicks = damage;
		effect.tickInterval = duration / damage;
		target.AddUnitEffect(effect);
	}
}
