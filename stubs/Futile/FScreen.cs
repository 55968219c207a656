// Stand-in for Futile, the 2D framework: the screen's size and origin. Nothing is drawn.
using System;
using UnityEngine;

/// <summary>
/// The screen's size, read from UnityEngine.Screen when Futile is initialised; a pixel is a point.
/// </summary>
public class FScreen
{
	public float pixelWidth;
	public float pixelHeight;
	public float width;
	public float height;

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
		pixelWidth = Screen.width;
		pixelHeight = Screen.height;
		width = pixelWidth;
		height = pixelHeight;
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
