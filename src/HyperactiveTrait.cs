using UnityEngine;

/// <summary>
/// 
/// </summary>
public class HyperactiveTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Hyperactive";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Speeds up all actions by 25%.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public HyperactiveTrait(Unit owner = null)
		: base(owner)
	{
		// The speed-up comes from GetAdjustedUpdateTime, which scales every update by 1.25. A
		// 0.2-second frame becomes 0.25 seconds of action.
		_id = Traits.HYPERACTIVE;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_hyperactive";
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="seconds"></param>
	/// <returns></returns>
	public override float GetAdjustedUpdateTime(float seconds)
	{
		// Hyperactive...
		return seconds * 1.25f;
	}
}
