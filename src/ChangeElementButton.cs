/// <summary>
/// Shows one element when up and another when pressed.
/// </summary>
public class ChangeElementButton : Button
{
	/// <summary>
	/// The up element is shown whenever _isPressed is false.
	/// </summary>
	protected string _upElementName;
	protected string _downElementName;

	/// <summary>
	/// The base sprite is built from upElementName, so the button already shows its up look without
	/// a call to ShowLook.
	/// </summary>
	public ChangeElementButton(string upElementName, string downElementName) : base(upElementName)
	{
		_downElementName = downElementName;
		_upElementName = upElementName;
	}

	/// <summary>
	/// Redraws at once, so the new pair takes effect even while the button is held down.
	/// </summary>
	public void SetElements(string upElementName, string downElementName)
	{
		_upElementName = upElementName;
		_downElementName = downElementName;
		ShowLook();
	}

	protected override void ShowLook()
	{
		_backgroundSprite.SetElementByName(_isPressed ? _downElementName : _upElementName);
	}
}
