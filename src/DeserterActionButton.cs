/// <summary>
/// Sells a single Deserter unit for gold, with unlimited uses and a 2 second recharge. The cost
/// drops only at level 2, while the health upgrade applies from level 1 on.
/// </summary>
public class DeserterActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		"<p>Although well armoured and trained to hold the front line, deserters can't be relied upon; they will flee in fear when wounded.</p>" +
		"<p>Health: 180</p>" +
		"<p>Damage: 6</p>",
		"<p>Although well armoured and trained to hold the front line, deserters can't be relied upon; they will flee in fear when wounded.</p>" +
		"<p>Health: 210</p>" +
		"<p>Damage: 6</p>",
		"<p>Although well armoured and trained to hold the front line, deserters can't be relied upon; they will flee in fear when wounded.</p>" +
		"<p>Health: 210</p>" +
		"<p>Damage: 6</p>"
	};

	protected string[] upgradeDescriptions = new string[]
	{
		string.Empty,
		"<p>Increase health to 210 (+30).</p>",
		"<p>Decrease gold cost to 3 (-1).</p>"
	};

	public DeserterActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.DESERTER;
		name = "Deserter";
		buttonElementName = "button_deserter";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 2f;
		// Only level 2 costs 3 gold; levels 0 and 1 cost 4.
		if(level == 2)
		{
			goldCost = 3;
		}
		else
		{
			goldCost = 4;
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
		Deserter deserter = new Deserter(actionButtonBar.battlefield);
		// Sets maximum health, which also sets the unit's current health to the same value.
		if(level > 0)
		{
			// Levels 1 and 2 both get 210; level 0 keeps whatever health the Deserter constructor
			// gives.
			deserter.maxHealth = 210;
		}

		actionButtonBar.battlefield.AddUnit(deserter);
	}
}
