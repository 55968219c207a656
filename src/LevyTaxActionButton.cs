/// <summary>
/// Grants gold directly, up to six uses, with a toast and a coin sound on each use. Level 1 raises
/// the payout and level 2 shortens the recharge.
/// </summary>
public class LevyTaxActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		"<p>Boost the war effort by levying a special tax; generates 12 gold (but can only be used every 20 seconds).</p>" +
		"<p>Maximum uses: 6</p>",
		"<p>Boost the war effort by levying a special tax; generates 15 gold (but can only be used every 20 seconds).</p>" +
		"<p>Maximum uses: 6</p>",
		"<p>Boost the war effort by levying a special tax; generates 15 gold (but can only be used every 16 seconds).</p>" +
		"<p>Maximum uses: 6</p>"
   };

   protected string[] upgradeDescriptions = new string[]
   {
        string.Empty,
        "<p>Increase gold generation to 15 (+3).</p>",
		"<p>Recharge reduced to 16 seconds (-4).</p>"
   };

	public LevyTaxActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.LEVY_TAX;
		name = "Levy Tax";
		goldCost = 0;
		buttonElementName = "button_levy_tax";
		maximumUses = 6;
		// Only level 2 recharges in 16 seconds; levels 0 and 1 take 20.
		if(level == 2)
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
		// Level 0 pays 12 gold and levels 1 and 2 pay 15, so six uses give 72 or 90 gold. The
		// sound below plays after the switch for any level, including one that matches no case and
		// pays nothing.
		switch (level)
		{
		   case 0:
		   {
				_actionButtonBar.battlefield.GoldEarned(12);
				UndeadInvasionBehaviour.INSTANCE.ShowToast("Gold: +12");
		   }
		   break;
		   case 1:
		   {
				_actionButtonBar.battlefield.GoldEarned(15);
				UndeadInvasionBehaviour.INSTANCE.ShowToast("Gold: +15");
		   }
		   break;
		   case 2:
		   {
				_actionButtonBar.battlefield.GoldEarned(15);
				UndeadInvasionBehaviour.INSTANCE.ShowToast("Gold: +15");
		   }
		   break;
		}

		UndeadInvasionBehaviour.INSTANCE.soundPlayer.Play("sounds/coins", 1f);
	}
}
