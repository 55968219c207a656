/*
 * Spends 7 gold to spawn an Assassin, with a 5-second recharge and unlimited uses. Level 1 and up
 * sets the shuriken range to 5, and level 2 also gives the unit the QuickHandsTrait.
 */
using UnityEngine;
using Mozilla;

public class AssassinActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{		
		"<p>Skilled martial artist with both a ranged attack and and powerful close-range kick that knocks the target backwards.</p><p>Health: 70</p><p>Shuriken damage: 4</p><p>Shuriken range: 4</p><p>Kick damage: 6</p>",
		"<p>Skilled martial artist with both a ranged attack and and powerful close-range kick that knocks the target backwards.</p><p>Health: 70</p><p>Shuriken damage: 4</p><p>Shuriken range: 5</p><p>Kick damage: 6</p>",
		"<p>Skilled martial artist with both a ranged attack and and powerful close-range kick that knocks the target backwards.</p><p>Health: 70</p><p>Shuriken damage: 4</p><p>Shuriken range: 5</p><p>Kick damage: 6</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Increase shuriken range to 5 (+1).</p>",
		"<p>Gains Quick Hands trait (speeding up attacks by 50%).</p>"
	};
	
	public AssassinActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.ASSASSIN;
		name = "Assassin";
		goldCost = 7;
		buttonElementName = "button_assassin";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 5.0f;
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
		Assassin assassin = new Assassin(actionButtonBar.battlefield);
		
		if (level > 0)
		{
			// Sets an absolute value rather than adding to the unit's range, so the range is 5 at
			// every level above 0.
			assassin.maximumAttackRange = 5.0f;
		}
		
		if (level > 1)
		{
			// The trait is built with the assassin as its owner, whereas the Berserker and
			// Champion buttons pass null to their traits.
			assassin.AddTrait(new QuickHandsTrait(assassin));
		}

		actionButtonBar.battlefield.AddUnit(assassin);
	}
}
