/*
 * Integer ids shared by effects and traits. Each effect stores one in _id, EffectsManager looks up
 * live effects by it, and BloodlessTrait filters on it. The values are distinct, from 0 to 15.
 */
using UnityEngine;

public class UnitEffects {

	public const int ASSASSIN = 0;
	public const int BERSERK = 1;
	public const int BLEEDING = 2;
	public const int COLD = 3;
	public const int FEAR = 4;
	public const int FREEZE = 5;
	public const int GHOST = 6;
	public const int HEALING = 7;
	public const int INSPIRATION = 8;
	public const int KNOCKBACK = 9;
	public const int POISON = 10;
	public const int STUN = 11;
	public const int UNDEAD_RECUPERATION = 12;
	public const int VAMPIRE_BLOOD_SUCKING = 13;
	public const int VAMPIRE_SUNLIGHT_EFFECT = 14;
	public const int COLD_AURA = 15;
}
