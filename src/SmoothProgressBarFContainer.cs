using UnityEngine;

/// <summary>
/// A progress bar over a background sprite that moves towards the proportion set at a fixed speed
/// each frame while it is on the stage, instead of jumping to it.
/// </summary>
public class SmoothProgressBarFContainer : ProgressBarFContainer
{
	/// <summary>
	/// Proportion per second, so a full bar empties in half a second.
	/// </summary>
	protected const float SPEED = 2f;

	protected float _shownProportion;

	public SmoothProgressBarFContainer(string elementNamePrefix, int frameCount, string backgroundElementName) : base(elementNamePrefix, frameCount)
	{
		AddChildAtIndex(new FSprite(backgroundElementName), 0);
	}

	public override void SetProportion(float proportion)
	{
		_currentProportion = proportion;
	}

	override public void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		Futile.instance.SignalUpdate += HandleUpdate;
	}

	override public void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		Futile.instance.SignalUpdate -= HandleUpdate;
	}

	protected void HandleUpdate()
	{
		float step = SPEED * Time.deltaTime;
		_shownProportion = Mathf.Clamp(_currentProportion, _shownProportion - step, _shownProportion + step);
		ShowProportion(_shownProportion);
	}
}
