using UnityEngine;

/// <summary>
/// 
/// </summary>
public class MightyTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Mighty";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Adds knockback effect to attack.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public MightyTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.MIGHTY;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_mighty";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void ApplyUnitEffectsToHitUnit(Unit hitUnit, int damage)
	{
		// Knockback direction follows the owner's side: GOOD pushes with +5 and EVIL with -5. A
		// NEUTRAL owner applies no knockback.
		if (owner.side == UnitAllegiance.GOOD)
		{
			// KO hit unit.
			EffectsManager.ApplyKnockbackEffect(hitUnit, 5.0f, 0.1f);
		}
		else if (owner.side == UnitAllegiance.EVIL)
		{
			// KO hit unit.
			EffectsManager.ApplyKnockbackEffect(hitUnit, -5.0f, 0.1f);
		}
	}
}
