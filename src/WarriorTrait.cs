/*
 * Trait that raises its owner's damage by 30 percent when applied, using integer arithmetic.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class WarriorTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Warrior";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Increases damage by 30%.</p>";

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public WarriorTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.WARRIOR;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_warrior";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void ApplyToUnit(Unit unit)
	{
		// Integer division rounds down: damage 5 gives 150 / 100 = 1 bonus, so 6, while damage 3
		// gives no bonus.
		int bonus = owner.damage * 30 / 100;
		owner.damage += bonus;
	}
}
