using UnityEngine;

/// <summary>
/// 
/// </summary>
public enum UnitAllegiance
{
	/// <summary>
	/// 
	/// </summary>
	GOOD,

	/// <summary>
	/// 
	/// </summary>
	EVIL,

	/// <summary>
	/// 
	/// </summary>
	NEUTRAL
}
