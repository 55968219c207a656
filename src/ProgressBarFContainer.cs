using UnityEngine;

/// <summary>
/// Shows the element prefix + index for a proportion: 0 to 1 maps onto frames 0 to
/// frameCount - 1, and proportions outside that range show the end frames.
/// </summary>
public class ProgressBarFContainer : FContainer
{
	protected string _elementNamePrefix;
	protected int _frameCount;
	protected float _currentProportion;
	protected FSprite _sprite;

	public ProgressBarFContainer(string elementNamePrefix, int frameCount)
	{
		_elementNamePrefix = elementNamePrefix;
		_frameCount = frameCount;
		_sprite = new FSprite(elementNamePrefix + "0");
		AddChild(_sprite);
	}

	public virtual void SetProportion(float proportion)
	{
		_currentProportion = proportion;
		ShowProportion(proportion);
	}

	protected void ShowProportion(float proportion)
	{
		int index = Mathf.Clamp(Mathf.RoundToInt(proportion * (_frameCount - 1)), 0, _frameCount - 1);
		_sprite.SetElementByName(_elementNamePrefix + index);
	}

	public float currentProportion
	{
		get { return _currentProportion; }
		set { SetProportion(value); }
	}

	public FSprite sprite
	{
		get { return _sprite; }
	}

	public FShader shader
	{
		get { return _sprite.shader; }
		set { _sprite.shader = value; }
	}

	public Color color
	{
		get { return _sprite.color; }
		set { _sprite.color = value; }
	}
}
