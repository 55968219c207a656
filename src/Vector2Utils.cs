using UnityEngine;

/// <summary>
/// Angle constants and point helpers for Vector2 maths.
/// </summary>
public static class Vector2Utils
{
	public const float HALF_PI = Mathf.PI / 2f;
	public const float TWO_PI = Mathf.PI * 2f;
	public const float RADIANS_TO_DEGREES = 180f / Mathf.PI;

	public static float DistanceBetweenPoints(Vector2 a, Vector2 b)
	{
		return (b - a).magnitude;
	}
}
