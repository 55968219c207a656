/*
 * Trait that cuts received bladed, blunt and arrow damage by one point, floored at zero. Every
 * other attack type passes through unchanged.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class ShieldmasterTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Shieldmaster";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Reduces the damage of any Bladed, Blunt or Arrow arrow attack by 1.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public ShieldmasterTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.SHIELDMASTER;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_shieldmaster";
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="damage"></param>
	public override int GetAdjustedDamageReceived(Unit hitBy, int damage, UnitAttackType attackType)
	{
		if (attackType == UnitAttackType.BLADED ||
			attackType == UnitAttackType.BLUNT ||
			attackType == UnitAttackType.ARROW)
		{
			// A 1 damage hit becomes 0, and a 0 damage hit would become -1, which the clamp below
			// turns back into 0.
			int adjustedDamage = damage - 1;
			if (adjustedDamage < 0) adjustedDamage = 0;

			return adjustedDamage;
		}

		return damage;
	}
}
