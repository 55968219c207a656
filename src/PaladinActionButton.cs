/// <summary>
/// Sells one Paladin per press, with unlimited uses and a 3 second recharge. Level 1 gives the
/// spawned Paladin the Steadfast trait, and level 2 keeps that trait and lowers the gold cost from
/// 12 to 10.
/// </summary>
public class PaladinActionButton : ActionButton
{
	/// <summary>
	/// Levels 1 and 2 share the same text, since level 2 changes only the cost, which the
	/// description does not list.
	/// </summary>
	protected string[] descriptions = new string[]
	{
		"<p>A skilled and resolute warrior against evil, heavily armoured and with a blessed sword.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 10</p>" +
		"<p>Bleeding damage: 10 (over 2 seconds).</p>",
		
		"<p>A skilled and resolute warrior against evil, heavily armoured and with a blessed sword.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 10</p>" +
		"<p>Bleeding damage: 10 (over 2 seconds).</p>" +
		"<p>Steadfast (cannot be knocked back).</p>",
		
		"<p>A skilled and resolute warrior against evil, heavily armoured and with a blessed sword.</p>" +
		"<p>Health: 300</p>" +
		"<p>Damage: 10</p>" +
		"<p>Bleeding damage: 10 (over 2 seconds).</p>" +
		"<p>Steadfast (cannot be knocked back).</p>"
	};

	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Gains Steadfast trait (cannot be knocked back).</p>",
		"<p>Gold cost reduced to 10 (-2).</p>"
   };

	public PaladinActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.PALADIN;
		name = "Paladin";
		buttonElementName = "button_paladin";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 3f;
		// Only level 2 pays 10; levels 0 and 1 pay 12.
		if(level == 2)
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
		Paladin paladin = new Paladin(actionButtonBar.battlefield);
		// Levels 1 and 2 add the trait before the unit joins the battlefield.
		if(level > 0)
		{
			paladin.AddTrait(new SteadfastTrait(null));
		}

		actionButtonBar.battlefield.AddUnit(paladin);
	}
}
