using UnityEngine;

/// <summary>
/// 
/// </summary>
public enum ProjectileState
{
	/// <summary>
	/// 
	/// </summary>
	JUST_SHOT,

	/// <summary>
	/// 
	/// </summary>
	FLYING,

	/// <summary>
	/// 
	/// </summary>
	HIT_TARGET,

	/// <summary>
	/// 
	/// </summary>
	REACHED_MAX_RANGE,

	/// <summary>
	/// Should remove.
	/// </summary>
	GONE,
}
