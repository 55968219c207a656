using UnityEngine;

/// <summary>
/// 
/// </summary>
public class SteadfastTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Steadfast";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Immune to knockback effects.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public SteadfastTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.STEADFAST;
		_name = NAME;
		_description = DESCRIPTION;
	}

	/// <summary>
	/// 
	/// </summary>
	public override void ApplyToUnit(Unit unit)
	{
		// Sets the flag on owner, not on the unit argument, so owner must be set first.
		owner.isKnockbackable = false;
	}

	/// <summary>
	/// 
	/// </summary>
	public override bool IsUnitEffectAllowed(UnitEffect unitEffect)
	{
		// Besides disabling knockback, this also refuses knockback effects.
		if (unitEffect.id == UnitEffects.KNOCKBACK)
		{
			return false;
		}

		return true;
	}
}
