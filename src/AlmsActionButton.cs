/*
 * A free button that adds gold to the battlefield, shows a toast and plays a coin sound each time
 * it fires, up to 20 uses with a recharge between them. Init sets the recharge from the level, and
 * both the description arrays and the amount granted are picked by the same level.
 */
using UnityEngine;
using Mozilla;

public class AlmsActionButton : ActionButton
{	
	protected string[] descriptions = new string[] 
	{			
		"<p>Accept the generous offerings of the people and put it to good use; provides 3 gold (but can only be used every 5 seconds).</p><p>Maximum uses: 20</p>",
		"<p>Accept the generous offerings of the people and put it to good use; provides 3 gold (but can only be used every 4 seconds).</p><p>Maximum uses: 20</p>",
		"<p>Accept the generous offerings of the people and put it to good use; provides 4 gold (but can only be used every 4 seconds).</p><p>Maximum uses: 20</p>"
	};
	
	protected string[] upgradeDescriptions = new string[] 
	{			
		string.Empty,
		"<p>Reduce the button's recharge time from 5 seconds to 4 seconds.</p>",
		"<p>Increase amount from 3 gold to 4 gold.</p>"
	};
	
	protected int _goldAmount;
	
	public AlmsActionButton (int level = 0) : base(level)
	{ 
		
	}
	
	public override void Init()
	{
		id = ActionButtons.ALMS;
		name = "Alms";
		goldCost = 0;
		buttonElementName = "button_alms";
		maximumUses = 20;
		
		// Level 0 gives (3 gold, 5 s), level 1 gives (3, 4) and level 2 gives (4, 4). Any other
		// level leaves both fields unassigned here.
		switch (level)
		{
			case 0:
				_goldAmount = 3;
				rechargeTime = 5;
				break;
			case 1:
				_goldAmount = 3;
				rechargeTime = 4;
				break;
			case 2:
				_goldAmount = 4;
				rechargeTime = 4;
				break;
		}
	}	
	
	public override string GetDescription(int level)
	{		
		// LEVEL_LOCKED falls back to the base text; any other level outside 0 to 2 would index past
		// the array.
		if (level == LEVEL_LOCKED)
		{
			return descriptions[0];
		}
		
		return descriptions[level];
	}
	
	public override string GetUpgradeDescription(int level)
	{
		// Entry 0 is empty and entry n describes the step up to level n. The level must be 0 to 2,
		// because there is no LEVEL_LOCKED fallback as in GetDescription.
		return upgradeDescriptions[level];
	}
	
	protected override void DoSpecificAction()
	{
		// The gold granted and the toast text follow the same level table as Init. A level outside
		// 0 to 2 grants nothing and shows no toast, yet still plays the coin sound below.
		switch (level)
		{
			case 0:
				_actionButtonBar.battlefield.GoldEarned(3);
				
				UndeadInvasionBehaviour.INSTANCE.ShowToast("Gold: +3");			

				break;
			case 1:
				_actionButtonBar.battlefield.GoldEarned(3);
				
				UndeadInvasionBehaviour.INSTANCE.ShowToast("Gold: +3");	
				break;
			case 2:
				_actionButtonBar.battlefield.GoldEarned(4);
				
				UndeadInvasionBehaviour.INSTANCE.ShowToast("Gold: +4");
				break;
		}

		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/coins", 1);
	}
}
