using UnityEngine;

/// <summary>
/// Kind of harm a hit does; it picks the hit sound, the blood shown and the traits that resist it.
/// </summary>
public enum UnitAttackType
{
	PASSIVE,
	BLADED,
	BLUNT,
	ARROW,
	FIREBALL,
	ICEBALL,
	POISON,
	BLEEDING,
	FREEZE,
	COLD
}
