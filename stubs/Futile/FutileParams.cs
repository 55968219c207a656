// Stand-in for Futile, the 2D framework: the settings Futile.Init takes. Nothing is drawn.
using UnityEngine;

/// <summary>
/// The screen is fixed at the design size and the art is missing, so the orientations and the
/// resolution levels change nothing; only the origin is used.
/// </summary>
public class FutileParams
{
	/// <summary>
	/// Where stage (0, 0) is, as a fraction of the screen's width and height; the centre by default.
	/// </summary>
	public Vector2 origin = new Vector2(0.5f, 0.5f);

	public FutileParams(bool supportsLandscapeLeft, bool supportsLandscapeRight, bool supportsPortrait,
		bool supportsPortraitUpsideDown)
	{
	}

	public void AddResolutionLevel(float maxLength, float displayScale, float resourceScale, string resourceSuffix)
	{
	}
}
