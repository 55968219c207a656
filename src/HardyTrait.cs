using UnityEngine;

/// <summary>
/// 
/// </summary>
public class HardyTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Hardy";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Immune to poison.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public HardyTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.HARDY;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_hardy";
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="damage"></param>
	/// <returns></returns>
	public override int GetAdjustedDamageReceived(Unit hitBy, int damage, UnitAttackType attackType)
	{
		// Poison hits are cancelled outright, returning 0. Every other attack type passes through
		// unchanged.
		if (attackType == UnitAttackType.POISON)
		{
			return 0;
		}

		return damage;
	}

	/// <summary>
	/// 
	/// </summary>
	public override bool IsUnitEffectAllowed(UnitEffect unitEffect)
	{
		// Besides zeroing poison damage, this refuses poison effects.
		if (unitEffect.id == UnitEffects.POISON)
		{
			return false;
		}

		return true;
	}
}
