using UnityEngine;

/// <summary>
/// 
/// </summary>
public class HotBloodedTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Hot-Blooded";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Immune to cold and freeze effects.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public HotBloodedTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.HOT_BLOODED;
		_name = NAME;
		_description = DESCRIPTION;
	}

	/// <summary>
	/// 
	/// </summary>
	public override bool IsUnitEffectAllowed(UnitEffect unitEffect)
	{
		// Blocks cold and freeze. Every other unit effect is allowed.
		if (unitEffect.id == UnitEffects.COLD ||
			unitEffect.id == UnitEffects.FREEZE)
		{
			return false;
		}

		return true;
	}
}
