/// <summary>
/// Spawns a gang of forest units lined up one behind another in a single press, and the button can
/// be used once. Init sets the gold cost by level. DoSpecificAction walks a shared position counter
/// back half a metre for each unit it places.
/// </summary>
public class DenOfThievesActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		"<p>A whole den full of robbers and thieves that attack in a gang.</p>" +
		"<p>Gang size: 4</p>",
		"<p>A whole den full of robbers and thieves that attack in a gang.</p>" +
		"<p>Gang size: 4</p>",
		"<p>A whole den full of robbers and thieves that attack in a gang.</p>" +
		"<p>Gang size: 6</p>"
	};

	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Decrease gold cost to 6 (-2).</p>",
		"<p>Increase gang size to 6 (+2).</p>"
	};

	public DenOfThievesActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.DEN_OF_THIEVES;
		name = "Den of Thieves";
		buttonElementName = "button_den_of_thieves";
		maximumUses = 1;
		rechargeTime = 20f;
		// Levels 1 and 2 both pay 6 gold; level 0 pays 8.
		if(level > 0)
		{
			goldCost = 6;
		}
		else
		{
			goldCost = 8;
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
		// posMetres is shared by all three loops, so each unit starts 0.5 m further back than the
		// one before. Robbers stand at -1 and -1.5, bandits at -2 and -2.5, and at level 2 two
		// more robbers at -3 and -3.5.
		float posMetres = -1f;
		for(int i = 0; i < 2; i++)
		{
			ForestRobber forestRobber = new ForestRobber(actionButtonBar.battlefield);
			forestRobber.SetPositionInMetres(posMetres);
			actionButtonBar.battlefield.AddUnit(forestRobber);
			posMetres += -0.5f;
		}
		for(int i = 0; i < 2; i++)
		{
			ForestBandit forestBandit = new ForestBandit(actionButtonBar.battlefield);
			forestBandit.SetPositionInMetres(posMetres);
			actionButtonBar.battlefield.AddUnit(forestBandit);
			posMetres += -0.5f;
		}

		// Only level 2 adds the extra pair, bringing the gang from 4 to 6.
		if(level == 2)
		{
			for(int i = 0; i < 2; i++)
			{
				ForestRobber forestRobber = new ForestRobber(actionButtonBar.battlefield);
				forestRobber.SetPositionInMetres(posMetres);
				actionButtonBar.battlefield.AddUnit(forestRobber);
				posMetres += -0.5f;
			}
		}
	}
}
