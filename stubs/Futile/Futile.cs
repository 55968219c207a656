// Stand-in for Futile, the 2D framework: its scene object and shared services. Nothing is drawn.
using System;
using UnityEngine;

/// <summary>
/// The MonoBehaviour that sets up the stage, screen, atlases and touches, and each frame hands out
/// the touches, then raises SignalUpdate.
/// </summary>
public class Futile : MonoBehaviour
{
	public static Futile instance;
	public static FScreen screen;
	public static FStage stage;
	public static FAtlasManager atlasManager;
	public static FTouchManager touchManager;

	/// <summary>
	/// Points per tile; the game uses it as points per metre.
	/// </summary>
	public static float pixelsPerTileOnRetinaDisplay = 64;

	public event Action SignalUpdate;

	/// <summary>
	/// Sets instance, as Unity's Awake would, so that it is there before any Start runs.
	/// </summary>
	public Futile()
	{
		instance = this;
	}

	/// <summary>
	/// Creates the screen, stage, atlas manager and touch manager afresh.
	/// </summary>
	public void Init(FutileParams futileParams)
	{
		screen = new FScreen(futileParams);
		stage = new FStage();
		atlasManager = new FAtlasManager();
		touchManager = new FTouchManager();
	}

	private void Update()
	{
		touchManager.Update();
		if (SignalUpdate != null)
		{
			SignalUpdate();
		}
	}
}
