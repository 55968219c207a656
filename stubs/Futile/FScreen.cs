// Stand-in for Futile, the 2D framework: the screen's size and origin. Nothing is drawn.
using System;
using UnityEngine;

/// <summary>
/// The screen is the game's design size, 512 x 320, and a pixel is a point.
/// </summary>
public class FScreen
{
	public float pixelWidth = 512;
	public float pixelHeight = 320;
	public float width = 512;
	public float height = 320;
	public float halfWidth = 256;
	public float halfHeight = 160;

	/// <summary>
	/// Where stage (0, 0) is, as a fraction of the screen's width and height from its bottom left.
	/// </summary>
	public Vector2 origin;

	// The screen keeps its size, so nothing raises SignalResize.
#pragma warning disable CS0067
	public event Action<bool> SignalResize;
#pragma warning restore CS0067

	public FScreen(FutileParams futileParams)
	{
		origin = futileParams.origin;
	}

	/// <summary>
	/// Converts a point in screen pixels (origin bottom left, y up) to stage coordinates.
	/// </summary>
	public Vector2 ScreenToStage(Vector2 screenPoint)
	{
		return new Vector2(screenPoint.x - origin.x * pixelWidth, screenPoint.y - origin.y * pixelHeight);
	}
}
