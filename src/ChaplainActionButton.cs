/*
 * Summons a single controllable Chaplain, then reuses the same button to switch him between
 * marching and holding position. The first release goes through the base handler. Once
 * DoSpecificAction has stored the new unit in _chaplain, every later release skips the base
 * handler and calls Halt or Advance instead.
 */
using UnityEngine;
using Mozilla;

public class ChaplainActionButton : ActionButton
{
	/// <summary>
	/// Null until the Chaplain is summoned and never cleared afterwards. A dead Chaplain therefore
	/// keeps the button in toggle mode, and presses then do nothing.
	/// </summary>
	protected Chaplain _chaplain;
	
	protected string[] descriptions = new string[] 
	{			
		"<p>Call on the aid of a fellow hero, the Chaplain. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p><p>Health: 400</p><p>Damage: 8</p><p>The Chaplain can heal wounds from behind the front lines:</p><p>Heal amount: 12</p><p>Heal range: 5</p><p>(After its initial use, this ability button may then be used to halt/advance the Chaplain.)</p>",
		"<p>Call on the aid of a fellow hero, the Chaplain. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p><p>Health: 400</p><p>Damage: 8</p><p>The Chaplain can heal wounds from behind the front lines:</p><p>Heal amount: 14</p><p>Heal range: 6</p><p>(After its initial use, this ability button may then be used to halt/advance the Chaplain.)</p>",
		"<p>Call on the aid of a fellow hero, the Chaplain. Don't throw him into the fray recklessly though; if he falls to the enemy, the treatment of his wounds will keep him out of the rest of the battle.</p><p>Health: 400</p><p>Damage: 8</p><p>The Chaplain can heal wounds from behind the front lines:</p><p>Heal amount: 14</p><p>Heal range: 6</p><p>Healing Aura</p><p>(After its initial use, this ability button may then be used to halt/advance the Chaplain.)</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Heal amount increased to 14 (+2), and heal range increased to 6 (+1).</p>",
		"<p>Gains the Healing Aura trait (heals all nearby allies at 1% every 2 seconds).</p>"
	};
	
	public ChaplainActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.CHAPLAIN;
		name = "Chaplain";
		goldCost = 0;
		buttonElementName = "button_chaplain";
		// A single use. Later presses act as the halt/advance toggle and skip the base handler
		// entirely.
		maximumUses = 1;
		rechargeTime = 20;
	}
	
	
	public override string GetDescription(int level)
	{		
		if (level == LEVEL_LOCKED)
		{
			return descriptions[0];
		}
		
		return descriptions[level];
	}
	
	public override string GetUpgradeDescription(int level)
	{
		return upgradeDescriptions[level];
	}
	
	protected override void HandleSignalRelease(Button button)
	{
		if (_chaplain != null)
		{
			if (!_chaplain.isDead)
			{
				// Only the MOVING and STANDING default states are toggled; any other state ignores
				// the press.
				if (_chaplain.defaultState == UnitState.MOVING)
				{
					_chaplain.Halt();
				}
				else if (_chaplain.defaultState == UnitState.STANDING)
				{
					_chaplain.Advance();
				}
			}
		}
		else
		{
			base.HandleSignalRelease(button);
		}
	}
	
	protected override void DoSpecificAction()
	{
		_chaplain = new Chaplain(actionButtonBar.battlefield);
		// Placed at -1 metres, with both defaultState and state set to MOVING. He advances at
		// once, and the first toggle press halts him.
		_chaplain.SetPositionInMetres(-1);
		_chaplain.defaultState = UnitState.MOVING;
		_chaplain.state = UnitState.MOVING;
		_chaplain.isControllable = true;
		
		if (level > 0)
		{
			// These are absolute values, so level 2 keeps the level 1 heal amount and range and
			// then adds the aura.
			_chaplain.healAmount = 14;
			_chaplain.healRange = 6;
		}
		
		if (level > 1)
		{
			HealingAuraTrait healerTrait = new HealingAuraTrait(_chaplain);
			_chaplain.AddTrait(healerTrait);
		}

		actionButtonBar.battlefield.AddUnit(_chaplain);
	}
}
