/*
 * Spends 2 gold to spawn a Berserker unit, shown to the player as "Barbarian", with a 10-second
 * recharge and unlimited uses. Upgrades change the new unit before it is added to the battlefield.
 */
using UnityEngine;
using Mozilla;

public class BeserkerActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{		
		"<p>Allies from the northern mountains, barbarians are fast moving warriors with no armour except their tough skin. They are fearless and have a quick attack.</p><p>Health: 60</p><p>Damage: 14</p>",
		"<p>Allies from the northern mountains, barbarians are fast moving warriors with no armour except their tough skin. They are fearless and have a quick attack.</p><p>Health: 60</p><p>Damage: 17</p>",
		"<p>Allies from the northern mountains, barbarians are fast moving warriors with no armour except their tough skin. They are fearless and have a quick attack.</p><p>Health: 70</p><p>Damage: 17</p><p>Hardy, Hot-Blooded.</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Increase damage to 17 (+3).</p>",
		"<p>Gain the Hardy (immune to poison) and Hot Blooded (immune to cold and freeze) traits, as well as +10 health.</p>"
	};
	
	public BeserkerActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.BERSERKER;
		name = "Barbarian";
		goldCost = 2;
		buttonElementName = "button_berserker";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 10;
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
	
	protected override void DoSpecificAction()
	{
		Berserker beserker = new Berserker(actionButtonBar.battlefield);
		
		// Level 1 adds 3 damage. Level 2 repeats that and also adds 10 maximum health plus the
		// HardyTrait and HotBloodedTrait, as in the third description (damage 17, health 70).
		switch (level)
		{
			case 0:
				break;
			case 1:
				beserker.damage += 3;
				break;
			case 2:
				beserker.damage += 3;
				beserker.maxHealth += 10;
				// Both traits are created with a null owner, unlike the Chaplain's
				// HealingAuraTrait, which is given its unit.
				beserker.AddTrait(new HardyTrait(null));
				beserker.AddTrait(new HotBloodedTrait(null));
				break;
		}

		actionButtonBar.battlefield.AddUnit(beserker);
	}	
}
