/*
 * Trait that heals its owner by 1 percent of maximum health per second. Fractional healing carries
 * over across updates, and each whole point healed produces heal particles.
 */
using UnityEngine;

/// <summary>
/// 
/// </summary>
public class VigorousTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Vigorous";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Heals 1% per second.</p>";

	/// <summary>
	/// 
	/// </summary>
	protected float _healAmount;

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public VigorousTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.VIGOROUS;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_vigorous";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void Update(float seconds)
	{
		// Apply heal.
		float amount = _owner.maxHealth / 100.0f;
		// Fractions accumulate between updates. With 50 max health the rate is 0.5 per second, so
		// at 0.1 seconds per update one point is healed every 20 updates.
		_healAmount += amount * seconds;
		int healInt = 0;
		while (_healAmount >= 1.0f)
		{
			healInt++;
			_healAmount -= 1.0f;
		}
		// Healing is capped at maxHealth. The accumulated fraction has already been spent, so
		// healing that overflows at full health is lost, not banked.
		if (_owner.health + healInt > _owner.maxHealth)
		{
			healInt = _owner.maxHealth - _owner.health;
		}
		if (healInt > 0)
		{
			_owner.health += healInt;
			// The particle style follows the owner's side. Both EVIL and NEUTRAL owners get the
			// evil particles.
			if (_owner.side == UnitAllegiance.GOOD)
			{
				_owner.battlefield.GetBloodParticleManger(_owner).AddGoodHealParticles(healInt, _owner);
			}
			else
			{
				_owner.battlefield.GetBloodParticleManger(_owner).AddEvilHealParticles(healInt, _owner);
			}
		}
	}
}
