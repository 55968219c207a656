using UnityEngine;

/// <summary>
/// Facing of a unit; the value indexes Unit.DIRECTION_DX, so EAST (+x) must stay 0.
/// </summary>
public enum UnitDirection
{
	EAST = 0,
	WEST = 1
}
