using UnityEngine;

/// <summary>
/// 
/// </summary>
public struct FTouch
{
	/// <summary>
	/// 
	/// </summary>
	public int fingerId;

	/// <summary>
	/// 
	/// </summary>
	public Vector2 position;

	/// <summary>
	/// 
	/// </summary>
	public Vector2 deltaPosition;

	/// <summary>
	/// 
	/// </summary>
	public float deltaTime;

	/// <summary>
	/// 
	/// </summary>
	public int tapCount;

	/// <summary>
	/// 
	/// </summary>
	public TouchPhase phase;
}
