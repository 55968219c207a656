using UnityEngine;

/// <summary>
/// 
/// </summary>
public class QuickHandsTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Quick Hands";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Speeds up attacks (and heals) by 50%.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public QuickHandsTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.QUICK_HANDS;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_quick_hands";
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="seconds"></param>
	/// <returns></returns>
	public override float GetAdjustedUpdateTime(float seconds)
	{
		// Quick Hands trait only works during attack and heal actions...
		if (_owner.state == UnitState.ATTACKING ||
			_owner.state == UnitState.SPECIAL)
		{
			// Only ATTACKING and SPECIAL states are sped up, by 1.5. A 0.2-second frame becomes
			// 0.3 seconds.
			return seconds * 1.5f;
		}

		// Moving, standing and all other states run at normal speed.
		return seconds;
	}
}
