/// <summary>
/// Sends out one Pickpocket unit per press, for no gold, up to four uses. The upgrades change only
/// the recharge time, so the spawned unit is the same at every level.
/// </summary>
public class PickpocketActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		"<p>Young urchins who excel at picking the pockets of unsuspecting victims.</p>" +
		"<p>These ragamuffins will steal one gold coin from the pocket of each of your own troops...you were probably paying them too much anyway!</p>",
		
		"<p>Young urchins who excel at picking the pockets of unsuspecting victims.</p>" +
		"<p>These ragamuffins will steal one gold coin from the pocket of each of your own troops...you were probably paying them too much anyway!</p>",
		
		"<p>Young urchins who excel at picking the pockets of unsuspecting victims.</p>" +
		"<p>These ragamuffins will steal one gold coin from the pocket of each of your own troops...you were probably paying them too much anyway!</p>"
	};

	/// <summary>
	/// Each upgrade takes 4 seconds off the recharge: 20 at level 0, 16 at level 1 and 12 at level
	/// 2.
	/// </summary>
	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Reduces recharge time to 16 seconds (-4).</p>",
		"<p>Reduces recharge time to 12 seconds (-4).</p>"
   };

	public PickpocketActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.PICKPOCKET;
		name = "Pickpocket";
		goldCost = 0;
		buttonElementName = "button_pickpocket";
		maximumUses = 4;
		// 20 seconds is the default and is replaced only for levels 1 and 2; any other level keeps
		// 20.
		rechargeTime = 20f;
		if(level == 1)
		{
			rechargeTime = 16f;
		}
		else if(level == 2)
		{
			rechargeTime = 12f;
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
		// The level plays no part here; all the upgrades act through Init.
		Pickpocket pickpocket = new Pickpocket(actionButtonBar.battlefield);

		actionButtonBar.battlefield.AddUnit(pickpocket);
	}
}
