using UnityEngine;

/// <summary>
/// 
/// </summary>
public class HardHeadedTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Hard Headed";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Immune to stun.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public HardHeadedTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.HARD_HEADED;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_hard_headed";
	}

	/// <summary>
	/// 
	/// </summary>
	public override bool IsUnitEffectAllowed(UnitEffect unitEffect)
	{
		// Refuses only stun. Every other effect is allowed.
		if (unitEffect.id == UnitEffects.STUN)
		{
			return false;
		}

		return true;
	}
}
