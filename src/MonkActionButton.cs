/// <summary>
/// Sells one Monk per press, with unlimited uses and a 5 second recharge. Level 1 lowers the cost
/// from 7 to 6 gold, and level 2 keeps that price and also gives the spawned Monk the QuickHands
/// trait.
/// </summary>
public class MonkActionButton : ActionButton
{
	/// <summary>
	/// The three entries are identical, since neither upgrade changes the listed stats.
	/// </summary>
	protected string[] descriptions = new string[]
	{
		"<p>Although usually men of peace, these Monks support the troops both with healing and by inflicting their foes with a chill drawn from the spirit world.</p>" +
		"<p>Health: 50</p>" +
		"<p>Cold damage: 6 (over 3 seconds)</p>" +
		"<p>Cold attack range: 5</p>" +
		"<p>Heal amount: 6</p>" +
		"<p>Heal range: 5</p>",
		
		"<p>Although usually men of peace, these Monks support the troops both with healing and by inflicting their foes with a chill drawn from the spirit world.</p>" +
		"<p>Health: 50</p>" +
		"<p>Cold damage: 6 (over 3 seconds)</p>" +
		"<p>Cold attack range: 5</p>" +
		"<p>Heal amount: 6</p>" +
		"<p>Heal range: 5</p>",
		
		"<p>Although usually men of peace, these Monks support the troops both with healing and by inflicting their foes with a chill drawn from the spirit world.</p>" +
		"<p>Health: 50</p>" +
		"<p>Cold damage: 6 (over 3 seconds)</p>" +
		"<p>Cold attack range: 5</p>" +
		"<p>Heal amount: 6</p>" +
		"<p>Heal range: 5</p>"
   };

   protected string[] upgradeDescriptions = new string[]
   {
        string.Empty,
        "<p>Reduce gold cost to 6 (-1).</p>",
		"<p>Gains Quick Hands trait (speeding up healing and attacks by 50%).</p>"
   };

	public MonkActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.MONK;
		name = "Monk";
		buttonElementName = "button_monk";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 5f;
		// Levels 1 and 2 both pay 6.
		if(level > 0)
		{
			goldCost = 6;
		}
		else
		{
			goldCost = 7;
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
		Monk monk = new Monk(actionButtonBar.battlefield);
		// Only level 2 passes this check; the trait is added before AddUnit, so the Monk enters
		// the battle with it.
		if(level > 1)
		{
			monk.AddTrait(new QuickHandsTrait(monk));
		}

		actionButtonBar.battlefield.AddUnit(monk);
	}
}
