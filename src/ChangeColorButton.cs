using UnityEngine;

/// <summary>
/// Tints its sprite with one colour when up and another when pressed.
/// </summary>
public class ChangeColorButton : Button
{
	protected Color _upColor;
	protected Color _downColor;

	public ChangeColorButton(string elementName, Color upColor, Color downColor) : base(elementName)
	{
		_upColor = upColor;
		_downColor = downColor;
		ShowLook();
	}

	protected override void ShowLook()
	{
		_backgroundSprite.color = _isPressed ? _downColor : _upColor;
	}
}
