/// <summary>
/// Sells one Guard per press, with unlimited uses and a 1 second recharge; its description arrays
/// hold only empty strings.
/// </summary>
public class GuardActionButton : ActionButton
{
	protected string[] descriptions = new string[]
	{
		string.Empty,
		string.Empty,
		string.Empty
   };

   protected string[] upgradeDescriptions = new string[]
   {
        string.Empty,
        string.Empty,
        string.Empty
   };

	public GuardActionButton(int level = 0) : base(level)
	{
	}

	public override void Init()
	{
		id = ActionButtons.GUARD;
		name = "Royal Guard";
		// The base cost of 4 is overwritten with 3 for levels 1 and 2.
		goldCost = 4;
		buttonElementName = "button_guard";
		maximumUses = UNLIMITED_USES;
		rechargeTime = 1f;
		if(level >= 1)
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
		Guard guard = new Guard(actionButtonBar.battlefield);
		if(level == 2)
		{
			// Level 2 adds 20 to the Guard's own maxHealth rather than setting a fixed value; for
			// example, 200 becomes 220.
			guard.maxHealth = guard.maxHealth + 20;
		}

		actionButtonBar.battlefield.AddUnit(guard);
	}
}
