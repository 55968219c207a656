/*
 * Spawns a Champion unit with a 3-second recharge and unlimited uses. Level 1 and up adds the
 * ShieldmasterTrait, and level 2 also lowers the gold cost.
 */
using UnityEngine;
using Mozilla;

public class ChampionActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{		
		"<p>Champions are awesome warriors, well armed and armoured and with incredible strength.</p><p>Health: 200</p><p>Damage: 20</p><p>Stun: 2 seconds</p><p>Knockback</p>",
		"<p>Champions are awesome warriors, well armed and armoured and with incredible strength.</p><p>Health: 200</p><p>Damage: 20</p><p>Stun: 2 seconds</p><p>Knockback, Shieldmaster</p>",
		"<p>Champions are awesome warriors, well armed and armoured and with incredible strength.</p><p>Health: 200</p><p>Damage: 20</p><p>Stun: 2 seconds</p><p>Knockback, Shieldmaster</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Gains Shieldmaster trait (-1 damage from Bladed, Blunt and Arrow attacks).</p>",
		"<p>Reduces gold cost to 10 (-2).</p>"
	};
	
	public ChampionActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.CHAMPION;
		name = "Champion";
		buttonElementName = "button_champion";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 3.0f;
		
		// The cost is fixed in Init, not at spawn time: 10 gold at level 2 and 12 at every other
		// level, including unexpected ones.
		if (level == 2)
		{
			goldCost = 10;
		}
		else
		{
			goldCost = 12;
		}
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
		Champion champion = new Champion(actionButtonBar.battlefield);

		// Every level above 0 gets the trait, so level 2 keeps it along with the cheaper cost.
		if (level > 0)
		{
			champion.AddTrait(new ShieldmasterTrait(null));
		}
		
		actionButtonBar.battlefield.AddUnit(champion);
	}
}
