using UnityEngine;

/// <summary>
/// 
/// </summary>
public struct FStageTransform
{
	/// <summary>
	/// 
	/// </summary>
	public Vector3 position;

	/// <summary>
	/// 
	/// </summary>
	public Quaternion rotation;

	/// <summary>
	/// 
	/// </summary>
	public Vector3 localScale;
}
