/*
 * Trait that adds a fixed bleeding effect to every unit its owner hits.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class SurgicalTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Surgical";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Does additional bleeding damage over time (3 damage over 2 seconds).</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public SurgicalTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.SURGICAL;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_surgical";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void ApplyUnitEffectsToHitUnit(Unit hitUnit, int damage)
	{
		// The fixed values 3 and 2.0 match the description (3 damage over 2 seconds) and do not
		// depend on the hit's damage.
		EffectsManager.ApplyBleedingEffect(hitUnit, 3, 2.0f);
	}
}
