using System;

/// <summary>
/// A container around a background sprite that is a single-touch target while it is on the stage.
/// A touch that begins inside the background while the button is shown and enabled is claimed and
/// shows the pressed look until it moves out; ending inside raises SignalRelease.
/// </summary>
public abstract class Button : FContainer, FSingleTouchableInterface
{
	public event Action<Button> SignalRelease;
	public bool isEnabled = true;

	protected FSprite _backgroundSprite;
	protected bool _isPressed;

	public Button(string elementName)
	{
		_backgroundSprite = new FSprite(elementName);
		AddChild(_backgroundSprite);
	}

	/// <summary>
	/// Shows the up or pressed look, as _isPressed says.
	/// </summary>
	protected abstract void ShowLook();

	protected void SetPressed(bool isPressed)
	{
		_isPressed = isPressed;
		ShowLook();
	}

	override public void HandleAddedToStage()
	{
		base.HandleAddedToStage();
		Futile.touchManager.AddSingleTouchTarget(this);
	}

	override public void HandleRemovedFromStage()
	{
		base.HandleRemovedFromStage();
		Futile.touchManager.RemoveSingleTouchTarget(this);
	}

	public int touchPriority
	{
		get { return depth; }
	}

	public bool HandleSingleTouchBegan(FTouch touch)
	{
		if (!isEnabled || !IstouchInside(touch))
		{
			return false;
		}
		// The button and every container above it must be visible.
		for (FNode node = this; node != null; node = node.container)
		{
			if (!node.isVisible)
			{
				return false;
			}
		}
		SetPressed(true);
		return true;
	}

	public void HandleSingleTouchMoved(FTouch touch)
	{
		SetPressed(IstouchInside(touch));
	}

	public void HandleSingleTouchEnded(FTouch touch)
	{
		SetPressed(false);
		if (IstouchInside(touch) && SignalRelease != null)
		{
			SignalRelease(this);
		}
	}

	public void HandleSingleTouchCanceled(FTouch touch)
	{
		SetPressed(false);
	}

	/// <summary>
	/// Tests the touch's stage position against the background sprite's rectangle.
	/// </summary>
	public bool IstouchInside(FTouch touch)
	{
		return _backgroundSprite.textureRect.Contains(_backgroundSprite.GlobalToLocal(touch.position));
	}

	public FSprite backgroundSprite
	{
		get { return _backgroundSprite; }
	}
}
