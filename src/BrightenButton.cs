using UnityEngine;

/// <summary>
/// Brightens when pressed: the sprite draws with the additive colour shader, black when up and
/// black plus the pressed colour when pressed.
/// </summary>
public class BrightenButton : Button
{
	protected Color _pressedColor;

	public BrightenButton(string elementName, Color pressedColor) : base(elementName)
	{
		_pressedColor = pressedColor;
		_backgroundSprite.shader = FShader.AdditiveColor;
		ShowLook();
	}

	protected override void ShowLook()
	{
		_backgroundSprite.color = _isPressed ? Color.black + _pressedColor : Color.black;
	}
}
