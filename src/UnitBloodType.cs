using UnityEngine;

/// <summary>
/// Particles a unit sheds when hit. RED is first, as most units bleed red.
/// </summary>
public enum UnitBloodType
{
	RED,
	NONE,
	GREEN,
	DUST,
	SNOW,
	MAGIC,
	FIRE
}
