using UnityEngine;

/// <summary>
/// 
/// </summary>
public class SniperTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Sniper";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>A talent for spotting enemy weaknesses means an instant kill of any target below 40% health.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public SniperTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.SNIPER;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_sniper";
	}

	/// <summary>
	/// 
	/// </summary>
	public override int GetAdjustedDamageDealt(Unit hitUnit, int damage)
	{
		// Execute target if below 40% health.
		float healthPercent = (float)hitUnit.health / (float)hitUnit.maxHealth;
		// At or below 40% health, damage becomes the target's remaining health; 40 of 100 takes
		// exactly 40. A maxHealth of 0 gives NaN or infinity, so normal damage is used.
		if (healthPercent <= 0.4f)
		{
			return hitUnit.health;
		}

		return damage;
	}
}
