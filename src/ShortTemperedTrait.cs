/*
 * Trait that puts a berserk effect on its owner when it takes positive damage. A flag limits this
 * to one trigger between consecutive Update calls, and Update re-arms that flag.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class ShortTemperedTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Short-Tempered";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Causes berserk rage when damage is taken!</p>";

	/// <summary>
	/// 
	/// </summary>
	protected bool _isRageAvailable = true;

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public ShortTemperedTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.SHORT_TEMPERED;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_short_tempered";
	}

	/// <summary>
	/// 
	/// </summary>
	/// <param name="damage"></param>
	public override int GetAdjustedDamageReceived(Unit hitBy, int damage, UnitAttackType attackType)
	{
		// Several hits before the next Update trigger berserk only once, and the damage is always
		// returned unmodified.
		if (damage > 0 &&
			_isRageAvailable == true)
		{
			EffectsManager.ApplyBerserkEffect(_owner, 1.0f);
			_isRageAvailable = false;
		}

		return damage;
	}

	/// <summary>
	/// 
	/// </summary>
	public override void Update(float seconds)
	{
		// The flag is re-armed on every update, so the limit is one rage per update interval, not
		// one per battle.
		_isRageAvailable = true;
	}
}
