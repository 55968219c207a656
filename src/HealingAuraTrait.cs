using UnityEngine;

/// <summary>
/// 
/// </summary>
public class HealingAuraTrait : Trait
{
	/// <summary>
	/// 
	/// </summary>
	public const string NAME = "Healing Aura";

	/// <summary>
	/// 
	/// </summary>
	public const string DESCRIPTION = 
		"<p>Heals nearby allies (1% every 2 seconds).</p>";

	/// <summary>
	/// 
	/// </summary>
	protected float _applyAuraCountdown = 2.0f;

	/// <summary>
	/// 
	/// </summary>
	/// <param name="owner"></param>
	public HealingAuraTrait(Unit owner = null)
		: base(owner)
	{
		_id = Traits.HEALING_AURA;
		_name = NAME;
		_description = DESCRIPTION;
		_iconElementName = "button_healing_aura";
	}

	/// <summary>
	/// 
	/// </summary>
	public override void Update(float seconds)
	{
		// Apply aura every 2 seconds.
		_applyAuraCountdown -= seconds;
		// The countdown adds 2 rather than resetting, so leftover frame time carries over. For
		// example, -0.1 becomes 1.9.
		if (_applyAuraCountdown <= 0.0f)
		{
			// Check nearby units.
			for (int i = 0; i < _owner.battlefield.unitList.Count; i++)
			{
				// Skips the owner itself and units on other sides. Range is measured on x only,
				// strictly under 3 metres.
				if (_owner.battlefield.unitList[i] != _owner &&
					_owner.battlefield.unitList[i].side == _owner.side)
				{
					if (Mathf.Abs(_owner.positionInMetres.x - 
						_owner.battlefield.unitList[i].positionInMetres.x) < 3.0f) // 3 metres aura radius.
					{
						// Apply aura effect.
						float healAmount = _owner.battlefield.unitList[i].maxHealth / 100.0f;
						// The heal is 1% of the ally's max health, at least 1. At 50 max health,
						// 0.5 is raised to 1. At 250, 2.5 is truncated to 2.
						if (healAmount < 1.0f) healAmount = 1.0f;
						EffectsManager.ApplyHealingEffect(_owner.battlefield.unitList[i], (int)healAmount, 2.0f); // Heal 1% every 2 seconds.
					}
				}
			}

			// Restart countdown.
			_applyAuraCountdown += 2.0f;
		}
	}
}
