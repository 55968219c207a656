using UnityEngine;

/// <summary>
/// What a unit is doing. STANDING is first, so a unit that sets no default state stands.
/// </summary>
public enum UnitState
{
	STANDING,
	MOVING,
	ATTACKING,
	SPECIAL,
	DYING,
	DECOMPOSING,
	GONE
}
