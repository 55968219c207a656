using UnityEngine;

/// <summary>
/// 
/// </summary>
public class PoisonArrowTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Poison Arrow";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Adds poison damage to your arrow attacks (4 damage over 3 seconds).</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public PoisonArrowTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.POISON_ARROW;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_poison_arrow";
	}

	/// <summary>
	/// Called when first applied.
	/// </summary>
	public override void ApplyToUnit(Unit unit)
	{
		// Only an OutlawHero is affected, and it gets a flag set rather than a damage change. Any
		// other unit is left untouched.
		if (unit is OutlawHero)
		{
			((OutlawHero)unit).isUsingPoisonArrows = true;
		}
	}
}
