/*
 * Trait that poisons every unit its owner hits, passing the hit's damage unchanged as the poison
 * effect's amount.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class PoisonousTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Toxic";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION =
		"<p>Does additional poison damage over time.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public PoisonousTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.POISONOUS;
		_name = NAME;
		_description = DESCRIPTION;
	}

	/// <summary>
	/// 
	/// </summary>
	public override void ApplyUnitEffectsToHitUnit(Unit hitUnit, int damage)
	{
		// The poison scales with the hit: a 6 damage hit passes 6 to the effect.
		EffectsManager.ApplyPoisonEffect(hitUnit, damage);
	}
}
