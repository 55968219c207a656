/// <summary>
/// Sells one ForestBandit per press, cheaply and with a half-second recharge. Level 1 raises its
/// health, and level 2 also lowers its gold cost.
/// </summary>
public class ForestBanditActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		"<p>Hired cheaply from the bandits' secret forest hideout, fights with plenty of enthusiasm but not too much skill.</p>" +
		"<p>Health: 100</p>" +
		"<p>Damage: 4</p>",
		"<p>Hired cheaply from the bandits' secret forest hideout, fights with plenty of enthusiasm but not too much skill.</p>" +
		"<p>Health: 130</p>" +
		"<p>Damage: 4</p>",
		"<p>Hired cheaply from the bandits' secret forest hideout, fights with plenty of enthusiasm but not too much skill.</p>" +
		"<p>Health: 130</p>" +
		"<p>Damage: 4</p>"
	};

	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Increase health to 130 (+30).</p>",
		"<p>Decrease gold cost to 2 (-1).</p>"
	};

	public ForestBanditActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.FOREST_BANDIT;
		name = "Forest Bandit";
		buttonElementName = "button_forest_bandit";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 0.5f;
		// Only level 2 pays 2 gold; levels 0 and 1 pay 3.
		if(level == 2)
		{
			goldCost = 2;
		}
		else
		{
			goldCost = 3;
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
		ForestBandit forestBandit = new ForestBandit(actionButtonBar.battlefield);
		// Levels 1 and 2 set maxHealth to 130; level 0 keeps the constructor's value.
		if(level > 0)
		{
			forestBandit.maxHealth = 130;
		}

		actionButtonBar.battlefield.AddUnit(forestBandit);
	}
}
