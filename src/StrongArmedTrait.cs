/*
 * Trait that stuns every unit its owner hits with a fixed 1.5 stun value.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class StrongArmedTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Strong-Armed";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Adds stun effect to attack.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public StrongArmedTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.STRONG_ARMED;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_strong_armed";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void ApplyUnitEffectsToHitUnit(Unit hitUnit, int damage)
	{
		// The damage argument is not read, so every hit gets the same stun value whatever damage
		// it did.
		EffectsManager.ApplyStunEffect(hitUnit, 1.5f);
	}
}
