/*
 * Spends 7 gold to spawn an Archer on the battlefield, with a 3-second recharge and no limit on
 * uses. The button's level adjusts the new unit's stats before it is handed to the battlefield.
 */
using System;

using UnityEngine;
using Mozilla;

public class ArcherActionButton : ActionButton
{	
	protected string[] descriptions = new string[] 
	{			
		"<p>Ranged unit; lightly armoured and prefers to stand behind the front line, pouring arrows into the enemy ranks.</p><p>Health: 80</p><p>Damage: 12</p><p>Range: 5</p>",
		"<p>Ranged unit; lightly armoured and prefers to stand behind the front line, pouring arrows into the enemy ranks.</p><p>Health: 80</p><p>Damage: 12</p><p>Range: 6</p>",
		"<p>Ranged unit; lightly armoured and prefers to stand behind the front line, pouring arrows into the enemy ranks.</p><p>Health: 80</p><p>Damage: 15</p><p>Range: 6</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Increase the archer's range to 6 (+1).</p>",
		"<p>Increase the archer's damage to 15 (+3).</p>"
	};
	
	public ArcherActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.ARCHER;
		name = "Archer";
		goldCost = 7;
		buttonElementName = "button_archer";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 3.0f;			
	}	
	
	public override string GetDescription(int level)
	{		
		// A locked button shows the level 0 text. Any level other than LEVEL_LOCKED must be 0 to 2
		// to index the array.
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
		Archer archer = new Archer(actionButtonBar.battlefield);
		
		// Higher levels repeat the lower levels' changes. Level 1 adds 1 range, and level 2 adds
		// both the +1 range and +3 damage, which is what the third description assumes (range 6,
		// damage 15).
		switch (level)
		{
			case 0:
				break;
			case 1:
				archer.maximumAttackRange++;
				break;
			case 2:
				archer.maximumAttackRange++;
				archer.damage += 3;
				break;
		}

		actionButtonBar.battlefield.AddUnit(archer);
	}
}
