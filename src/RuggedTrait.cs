/*
 * Trait that raises its owner's maximum health by 30 percent when applied, using integer
 * arithmetic.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class RuggedTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Rugged";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>All that time in the gym has paid off; increases health by 30%!</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public RuggedTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.RUGGED;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_rugged";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void ApplyToUnit(Unit unit)
	{
		// The owner is changed and the unit argument is not read. With integer maths, 55 max
		// health gives 1650 / 100 = 16 bonus, so 71.
		int bonus = owner.maxHealth * 30 / 100;
		owner.maxHealth += bonus;
	}
}
