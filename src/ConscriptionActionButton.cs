/// <summary>
/// Resets the recharge of every other action button on the bar. It costs no gold and has unlimited
/// uses, so only its own recharge time limits it. Upgrades shorten that recharge and, at level 2,
/// also add one soldier.
/// </summary>
public class ConscriptionActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		"<p>Some carefully chosen commands can hurry your forces along; immediately recharges all abilities. Can be very handy on slowly recharging abilities, especially ones that don't cost gold.</p>" +
		"<p>Recharge: 20 seconds</p>",
		
		"<p>Some carefully chosen commands can hurry your forces along; immediately recharges all abilities. Can be very handy on slowly recharging abilities, especially ones that don't cost gold.</p>" +
		"<p>Recharge: 16 seconds</p>",

		"<p>Some carefully chosen commands can hurry your forces along; immediately recharges all abilities. Can be very handy on slowly recharging abilities, especially ones that don't cost gold.</p>" +
		"<p>Recharge: 16 seconds</p>" +
		"<p>Conscripts an additional soldier.</p>"
   };

   protected string[] upgradeDescriptions = new string[]
   {
        string.Empty,
        "<p>Reduces recharge to 16 seconds (-4).</p>",
		"<p>Conscripts an additional soldier.</p>"
   };

	public ConscriptionActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.CONSCRIPTION;
		name = "Conscription";
		goldCost = 0;
		buttonElementName = "button_conscription";
		maximumUses = UNLIMITED_USES;
		// Levels 1 and 2 both get the 16 second recharge; level 0 gets 20.
		if(level > 0)
		{
			rechargeTime = 16f;
		}
		else
		{
			rechargeTime = 20f;
		}
	}

	public override string GetDescription(int level)
	{
		if(level == LEVEL_LOCKED)
		{
			return descriptions[0];
		}
		else
		{
			return descriptions[level];
		}
	}

	public override string GetUpgradeDescription(int level)
	{
		return upgradeDescriptions[level];
	}

	protected override void DoSpecificAction()
	{
		for(int i = 0; i < actionButtonBar.actionButtonList.Count; i++)
		{
			// The button skips itself, so its own rechargeTime still applies after each use.
			if(actionButtonBar.actionButtonList[i] != this)
			{
				actionButtonBar.actionButtonList[i].RechargeFully();
			}
		}

		// Only level 2 conscripts. It adds a Reaver on path 2 when the hero is a ShieldmaidenHero,
		// and a Swordsman on path 2 otherwise.
		if(level > 1)
		{
			if(actionButtonBar.battlefield.heroUnit is ShieldmaidenHero)
			{
				Reaver reaver = new Reaver(actionButtonBar.battlefield);
				reaver.path = 2;
				actionButtonBar.battlefield.AddUnit(reaver);
			}
			else
			{
				Swordsman swordsman = new Swordsman(actionButtonBar.battlefield);
				swordsman.path = 2;
				actionButtonBar.battlefield.AddUnit(swordsman);
			}
		}
	}
}
